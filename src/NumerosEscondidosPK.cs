/*
 * Runs a Braille number drill: it speaks a random digit from 0 to 9, the player builds that
 * digit's six-dot cell with dot keys, and Return checks the pattern. Key presses in Update mark
 * entries of PuntosBool, CheckLetra turns the marked dots into a digit in keyPressed, and Update
 * compares that digit with keyCorrecta to play the matching feedback. Delayed steps (the first
 * number after the intro, the next round, the dot-by-dot reveal after a mistake) are queued
 * through tareas.Nueva, timed from clip lengths, and that list is cleared on enable and disable.
 * isAnswering gates input: Update ignores keys while it is true, CheckLetra sets it, and
 * getRandomNumber clears it when a new round starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;


public class NumerosEscondidosPK : MonoBehaviour
{
    // Background de ayuda
    public PantallaAyudascript ayuda;
    // Background de creditos
    public PantallasAyuda creditos;
    // Dropdown de configuración 
    public Dropdown_UILetras ddLetras;
    public Dropdown_UILetras ddNumeros;
    public Dropdown_UILetras ddBraille;
    public Dropdown_UILetras ddPerkins;
    /// <summary>
    /// While true, Update ignores dot keys and Return; only getRandomNumber and OnDisable set it
    /// back to false.
    /// </summary>
    public bool isAnswering = false;
    public ActivitySelector introActividad;
    public AudioSource AudioMain;
    /// <summary>
    /// audioSonando holds the source that is stopped before new feedback starts.
    /// </summary>
    public CanalAudioActividades audioLogic;
    public Lang_Selector idioma;
    /// <summary>
    /// Extra seconds after the wrong-answer audio before the next round; the English intro sets it
    /// to 7.
    /// </summary>
    public float waitTime = 6f;
    public Toggle modoLectura;
    /// <summary>
    /// Digit of the current round, 0 to 9 from getRandomNumber, also used as the index into
    /// NumerosNombres.
    /// </summary>
    public int keyCorrecta;
    /// <summary>
    /// After CheckLetra this is the recognized digit, or -1 for an unknown pattern; before that,
    /// onKeypressed leaves the index of the last dot key in it.
    /// </summary>
    public int keyPressed;
    /// <summary>
    /// A key from this list, held during a key press, stops the current audio and plays
    /// Instrucciones[6].
    /// </summary>
    public KeyCode[] letrasDurmiendo;

    // Teclas de perkins 
    public KeyCode[] teclas;
    /// <summary>
    /// Key names read by onKeypressed; entry i marks dot i+1, so at least six entries are needed.
    /// </summary>
    public string[] letrasCajetin;


    //letras

    public bool[] PuntosBool = new bool[] { false, false, false, false, false, false };
    public Image[] partesCajetin;
    public Sprite[] spritesOn;
    public Sprite[] spriteOff;


    public string PuntoID;
    public string letra;
    /// <summary>
    /// Supplies the six dot buttons (boton1 to boton6) and the spritesON and spriteOff arrays that
    /// every sprite change here uses.
    /// </summary>
    public maquinaActividades actividadCajetin;

    /// <summary>
    /// NumerosNombres is indexed by the digit itself, so it needs ten clips in order from 0 to 9.
    /// </summary>
    [Header("Audios Numeros")]
    public AudioSource[] NumerosNombres;
    /// <summary>
    /// Indexes 0 to 2 are picked at random on a correct answer, 4 and 5 frame the wrong-answer
    /// feedback, and 6 answers the letrasDurmiendo keys.
    /// </summary>
    public AudioSource[] Instrucciones;
    /// <summary>
    /// puntosNombres[n] plays when dot n+1 is revealed by a changePunto method.
    /// </summary>
    public AudioSource[] puntosNombres;

    [Header("Elementos Actividad")]
    public Image currentImage;
    public TMP_Text currentText;
    public TMP_Text currentCaracterPrincipal;

    public TMP_Text Sugerencias;



    /// <summary>
    /// Clears pending tasks and resets the cell and audio first; the intro only starts when no
    /// round is in progress and neither credits nor help is open.
    /// </summary>
    void OnEnable()
    {
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";
        // The intro clip length times both setAnswering and the first getRandomNumber, so the
        // first number is spoken after the intro; isAnswering is set now so keys are ignored
        // during the intro.
        if (idioma.isESP == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, getRandomNumber);
            isAnswering = true;
            Sugerencias.text = "Las teclas son: F: '1'                                      D: '2'                                     S: '3'                                   J: '4'                                       K: '5'                                     L: '6'";
        }

        // The Spanish branch leaves waitTime as it is, while this branch sets it to 7 seconds.
        if (idioma.isESP == false && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            waitTime = 7f;

            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, getRandomNumber);
            Sugerencias.text = "The keys are:           F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
            isAnswering = true;
        }



    }

    /// <summary>
    /// Dropping queued tasks keeps pending rounds or reveals from running on a hidden activity, and
    /// resetting isAnswering lets the next OnEnable play the intro again.
    /// </summary>
    void OnDisable()
    {
        tareas.listaTareas.Clear();
        isAnswering = false;

        Debug.Log("limpiando lista puntos correctos");
    }

    void Start()
    {

    }
    void Update()
    {

        // Any key press while a round is open may set a dot, and dots stay set across frames until
        // Return is pressed.
        if (Input.anyKeyDown == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            foreach (KeyCode tecla in letrasDurmiendo)
            {
                if (Input.GetKey(tecla))
                {

                    audioLogic.audioSonando.Stop();

                    audioLogic.audioSonando = Instrucciones[6];
                    Instrucciones[6].Play();
                }
            }

            onKeypressed();
        }

        if (Input.GetKeyDown(KeyCode.Return) && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {

            // Disabling the maquinaActividades component stops the on-screen cell from reacting
            // while feedback plays; getRandomNumber enables it again.
            actividadCajetin.GetComponent<maquinaActividades>().enabled = false;
            CheckLetra();
            // si la letra es correcta se reproduce el audio
            if (keyPressed == keyCorrecta)
            {

                audioLogic.audioSonando.Stop();
                Debug.Log("Correcto");
                // Integer Random.Range excludes the upper bound, so one of Instrucciones[0] to [2]
                // is chosen.
                int randomPicker = UnityEngine.Random.Range(0, 3);
                Instrucciones[randomPicker].Play();
                audioLogic.audioSonando = NumerosNombres[keyCorrecta];
                NumerosNombres[keyCorrecta].PlayDelayed(Instrucciones[randomPicker].clip.length + 0.5f);

                // Example: a 1.2 s clip starts the number name at 1.7 s; with a 0.8 s name the
                // next round is queued at 1.2 + 0.8 + 1.5 = 3.5 s.
                tareas.Nueva(Instrucciones[randomPicker].clip.length + NumerosNombres[keyCorrecta].clip.length + 1.5f, getRandomNumber);
            }


            //Si es incorrecto se reproduce el audio de error y se repite el minijuego

            if (keyPressed != keyCorrecta)
            {
                // An unknown pattern gives keyPressed -1, which never equals a digit, so it always
                // lands here; the error clip plays, then the correct name 0.5 s later, then
                // Instrucciones[5] as the name ends.
                audioLogic.audioSonando.Stop();
                audioLogic.audioSonando = Instrucciones[4];
                Instrucciones[4].Play();
                audioLogic.audioSonando = NumerosNombres[keyCorrecta];
                NumerosNombres[keyCorrecta].PlayDelayed(Instrucciones[4].clip.length + 0.5f);
                Instrucciones[5].PlayDelayed(Instrucciones[4].clip.length + NumerosNombres[keyCorrecta].clip.length + 0.5f);



                // Example with clips of 2 s, 1 s and 3 s and waitTime 6: the reveal starts at 7.5
                // s and the next round at 12 s, leaving 4.5 s, enough for the longest reveal,
                // whose last dot lights 3.5 s in.
                tareas.Nueva(Instrucciones[4].clip.length + NumerosNombres[keyCorrecta].clip.length + Instrucciones[5].clip.length + 1.5f, getPuntosCorrectos);
                tareas.Nueva(Instrucciones[4].clip.length + NumerosNombres[keyCorrecta].clip.length + Instrucciones[5].clip.length + waitTime, getRandomNumber);


                Debug.Log("incorrecto");
            }
        }
    }

    //Función que setea la letra que se presionó a ser ingresada en el cajetin
    public void onKeypressed()
    {



        // Checks the first six names in letrasCajetin and marks PuntosBool[i] for each one pressed
        // this frame; it never clears a dot, so the cell builds up until CheckLetra or
        // getRandomNumber resets it.
        for (int i = 0; i <= 5; i++)
        {
            if (Input.GetKeyDown(letrasCajetin[i]))
            {
                keyPressed = i;
                PuntoID = letrasCajetin[i];
                PuntosBool[i] = true;

            }
        }

    }

    //Función que comprueba la combinación de puntos para saber que letra fue presionada
    void CheckLetra()
    {
        // isAnswering is set first so no key is accepted while feedback plays, and the on-screen
        // dots are switched off.
        isAnswering = true;

        actividadCajetin.boton1.GetComponent<Image>().sprite = actividadCajetin.spriteOff[0];
        actividadCajetin.boton2.GetComponent<Image>().sprite = actividadCajetin.spriteOff[1];
        actividadCajetin.boton3.GetComponent<Image>().sprite = actividadCajetin.spriteOff[2];
        actividadCajetin.boton4.GetComponent<Image>().sprite = actividadCajetin.spriteOff[3];
        actividadCajetin.boton5.GetComponent<Image>().sprite = actividadCajetin.spriteOff[4];
        actividadCajetin.boton6.GetComponent<Image>().sprite = actividadCajetin.spriteOff[5];
        // Each branch needs an exact six-dot match and follows the Braille digit shapes, so any
        // extra dot fails. Example: dots 1 and 4 give PuntosBool
        // {true,false,false,true,false,false}, which matches "3" and sets keyPressed to 3. A match
        // clears only its own dots.
        if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "1";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            keyPressed = 1;
            return;
        }
        else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "2";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            keyPressed = 2;
            return;
        }
        else if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "3";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[3] = false;
            keyPressed = 3;
            return;
        }

        else if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "4";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            keyPressed = 4;
            return;
        }

        else if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "5";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[4] = false;

            keyPressed = 5;
            return;
        }

        else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "6";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            keyPressed = 6;
            return;
        }

        else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "7";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;

            keyPressed = 7;
            return;
        }

        else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "8";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[4] = false;
            keyPressed = 8;
            return;
        }


        else if (!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "9";
            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            keyPressed = 9;
            return;
        }
        else if (!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "0";
            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            keyPressed = 0;
            return;
        }
        else
        {
            // Unmatched dots stay set here; getRandomNumber clears them when the next round
            // starts.
            keyPressed = -1;
        }
    }

    /// <summary>
    /// Starts a round: it re-enables the cell, reopens input, clears all six dots and their
    /// sprites, then picks and speaks the digit.
    /// </summary>
    void getRandomNumber()
    {
        actividadCajetin.GetComponent<maquinaActividades>().enabled = true;

        // se limpian los puntos con los que se construye la letra

        isAnswering = false;
        PuntosBool[0] = false;
        PuntosBool[1] = false;
        PuntosBool[2] = false;
        PuntosBool[3] = false;
        PuntosBool[4] = false;
        PuntosBool[5] = false;

        actividadCajetin.boton1.GetComponent<Image>().sprite = actividadCajetin.spriteOff[0];
        actividadCajetin.boton2.GetComponent<Image>().sprite = actividadCajetin.spriteOff[1];
        actividadCajetin.boton3.GetComponent<Image>().sprite = actividadCajetin.spriteOff[2];
        actividadCajetin.boton4.GetComponent<Image>().sprite = actividadCajetin.spriteOff[3];
        actividadCajetin.boton5.GetComponent<Image>().sprite = actividadCajetin.spriteOff[4];
        actividadCajetin.boton6.GetComponent<Image>().sprite = actividadCajetin.spriteOff[5];


        // se obtiene un número al azar
        keyCorrecta = UnityEngine.Random.Range(0, 10);


        //se reproduce el nombre del número
        NumerosNombres[keyCorrecta].Play();
        Debug.Log(keyCorrecta);



    }

    /// <summary>
    /// Reveals the correct cell after a wrong answer by lighting its dots one at a time, 1 s apart,
    /// starting 0.5 s after this runs. Only dots 1, 2, 4 and 5 appear, as no digit cell uses dots 3
    /// or 6.
    /// </summary>
    void getPuntosCorrectos()
    {

        if (keyCorrecta == 1)
        {
            tareas.Nueva(0.5f, changePunto1);

        }
        if (keyCorrecta == 2)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto2);

        }
        if (keyCorrecta == 3)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto4);

        }
        if (keyCorrecta == 4)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto4);
            tareas.Nueva(2.5f, changePunto5);


        }
        if (keyCorrecta == 5)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto5);

        }
        if (keyCorrecta == 6)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto2);
            tareas.Nueva(2.5f, changePunto4);

        }
        if (keyCorrecta == 7)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto2);
            tareas.Nueva(2.5f, changePunto4);
            tareas.Nueva(3.5f, changePunto5);
        }
        if (keyCorrecta == 8)
        {

            tareas.Nueva(0.5f, changePunto1);
            tareas.Nueva(1.5f, changePunto2);
            tareas.Nueva(2.5f, changePunto5);


        }
        if (keyCorrecta == 9)
        {

            tareas.Nueva(0.5f, changePunto2);
            tareas.Nueva(1.5f, changePunto4);
        }
        if (keyCorrecta == 0)
        {

            tareas.Nueva(0.5f, changePunto2);
            tareas.Nueva(1.5f, changePunto4);
            tareas.Nueva(2.5f, changePunto5);
        }

    }
    /// <summary>
    /// Each changePunto method lights button N with spritesON[N-1] and plays puntosNombres[N-1].
    /// </summary>
    public void changePunto1()
    {
        actividadCajetin.boton1.GetComponent<Image>().sprite = actividadCajetin.spritesON[0];
        puntosNombres[0].Play();
    }
    public void changePunto2()
    {
        actividadCajetin.boton2.GetComponent<Image>().sprite = actividadCajetin.spritesON[1];
        puntosNombres[1].Play();
    }
    public void changePunto3()
    {
        actividadCajetin.boton3.GetComponent<Image>().sprite = actividadCajetin.spritesON[2];
        puntosNombres[2].Play();
    }
    public void changePunto4()
    {
        actividadCajetin.boton4.GetComponent<Image>().sprite = actividadCajetin.spritesON[3];
        puntosNombres[3].Play();
    }
    public void changePunto5()
    {
        actividadCajetin.boton5.GetComponent<Image>().sprite = actividadCajetin.spritesON[4];
        puntosNombres[4].Play();
    }
    public void changePunto6()
    {
        actividadCajetin.boton6.GetComponent<Image>().sprite = actividadCajetin.spritesON[5];
        puntosNombres[5].Play();
    }


    //Función que reinicia el cajetín y oculta los elementos de la actividad


    void desactivador()
    {
        // Sprites are reset first; switching AudioMain's GameObject off and on then stops anything
        // it was playing.
        actividadCajetin.boton1.GetComponent<Image>().sprite = actividadCajetin.spriteOff[0];
        actividadCajetin.boton2.GetComponent<Image>().sprite = actividadCajetin.spriteOff[1];
        actividadCajetin.boton3.GetComponent<Image>().sprite = actividadCajetin.spriteOff[2];
        actividadCajetin.boton4.GetComponent<Image>().sprite = actividadCajetin.spriteOff[3];
        actividadCajetin.boton5.GetComponent<Image>().sprite = actividadCajetin.spriteOff[4];
        actividadCajetin.boton6.GetComponent<Image>().sprite = actividadCajetin.spriteOff[5];
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        // The cell stays disabled until setAnswering or getRandomNumber enables it again.
        actividadCajetin.GetComponent<maquinaActividades>().enabled = false;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Sugerencias.gameObject.SetActive(false);
        Debug.Log("Desactivando");

    }

    /// <summary>
    /// Runs when the intro ends; it enables the cell but sets isAnswering to true, so keys stay
    /// ignored until getRandomNumber clears it.
    /// </summary>
    public void setAnswering()
    {
        actividadCajetin.GetComponent<maquinaActividades>().enabled = true;
        isAnswering = true;
    }
}
