/*
 * Runs a keyboard letter-finding activity: a random letter out of 27 keys is announced by audio,
 * and the player must press it. OnEnable plays the intro for the selected language, and
 * RandomLetra then picks the letter and plays its prompts. Update filters out control keys and
 * passes every other press to getKeyPressed. getKeyPressed judges the press: a right answer gets a
 * clip and a word reveal, and a wrong one gets a left/right/up/down hint based on keyboard row,
 * while intentos counts down. isAnswering locks input while audio plays and is released by
 * setAnswering callbacks, which are passed to tareas.Nueva with a clip-length time in seconds.
 */
using UnityEngine;
using UnityEngine.UI;  // Importar esto si usas Image
using System.Collections.Generic;  // Importar esto para usar List<T>
using TMPro;
using UnityEngine.SceneManagement;

public class _LetrasEscondidasLT : MonoBehaviour
{

    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;

    public ActivitySelector introActividad;
    /// <summary>
    /// Passed with keyString to every HTletras lookup to choose which entry of the letter is used;
    /// nothing in this class changes it.
    /// </summary>
    public int randomPicker=1;



    [Header("Audio")]
    public AudioSource AudioMain;  // Referencia al objeto de audio
    public CanalAudioActividades audioLogic;
    public Lang_Selector idioma;
    public HashtableLetras HTletras;
    public int waitTime;
    public AudioSource[] audioInstrucciones;
    /// <summary>
    /// While true, Update ignores all key presses; it is set true whenever a clip starts and back
    /// to false only through setAnswering.
    /// </summary>
    public bool isAnswering;

    /// <summary>
    /// Index of the target key in teclas and letras, from 0 to 26; in Spanish, index 19 stands for
    /// Ñ.
    /// </summary>
    public int keyCorrecta;
    public int keyIDPressed;
    /// <summary>
    /// Row from 1 to 3, derived from the index in getKeyPressed; filacorrecta is derived the same
    /// way in RandomLetra.
    /// </summary>
    public int filaPressed;
    public int filacorrecta;
    public string keyPressed;
    public string keyString;
    /// <summary>
    /// Tries left for the current letter: RandomLetra sets 3, and each judged letter press
    /// subtracts 1. A correct press sets 0 and returns before the subtraction.
    /// </summary>
    public int intentos;

    [Header("Elementos Actividad")]
    public Image currentImage;
    public TMP_Text currentText;
    public TMP_Text currentCaracterPrincipal;
    public TMP_Text Sugerencias;

    [Header("Teclas")]
    public KeyCode[] teclas;
    /// <summary>
    /// Key names read by Input.GetKeyDown(string), in the same index order as teclas.
    /// </summary>
    public string[] letras;
    public KeyCode[] numeros;


    void OnEnable()
    {
        // Clearing the static tareas.listaTareas drops callbacks left from an earlier run, so they
        // cannot fire during the new intro.
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";
        
        

        // The intro starts only when input is unlocked and neither credits nor help is open. Each
        // branch schedules setAnswering and RandomLetra for the end of the clip, and RandomLetra
        // relocks input right away.
        if (idioma.isESP == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false) //modo intro
        {
            isAnswering = true;
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, RandomLetra);
        }


        if (idioma.isESP == false && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false) //Modo Intro
        {
            isAnswering = true;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, RandomLetra);
        }
    }
    private void OnDisable()
    {
        // Resetting isAnswering lets the intro play again the next time the object is enabled.
        isAnswering = false;
    }



    void Start()
    {
    }

    void Update()
    {    
        if (Input.anyKeyDown == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false) 
        {
            // A key listed in numeros plays clip 7 instead of being judged, and it locks input
            // until that clip ends.
            foreach (KeyCode tecla in numeros)
            {
                if (Input.GetKey(tecla) )
                {
                    isAnswering = true;
                    audioLogic.audioSonando.Stop();
                    audioLogic.playingIntro = true;
                    audioLogic.audioSonando = AudioMain;
                    audioInstrucciones[7].Play();
                    tareas.Nueva(audioInstrucciones[7].clip.length, setAnswering);
                    return;
                }
            }
            // Tab, Return and keypad plus/minus return early, so they never count as an attempt.
            if (Input.GetKey(KeyCode.Tab) )
            {
                return;
            }
            if (Input.GetKey(KeyCode.Return) )
            {
                return;
            }
            if (Input.GetKey(KeyCode.KeypadPlus) )
            {
                return;
            }
            if (Input.GetKey(KeyCode.KeypadMinus) )
            {
                return;
            }
            
            getKeyPressed();

            // Both checks run after getKeyPressed. A correct press leaves intentos at 0, so the
            // next letter comes after waitTime plus HTletras.lengthSFX; a final miss brings the
            // next letter with no delay.
            if (intentos <= 0 && keyCorrecta == keyIDPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                tareas.Nueva(waitTime+HTletras.lengthSFX, RandomLetra);
            }
            if (intentos <= 0 && keyCorrecta != keyIDPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                tareas.Nueva(0, RandomLetra);
            }
        }

     
  
    }


    public string getKeyPressed()
    {
        

        keyIDPressed = -1;

        string sKeyPressed = "";

        // Checks indices 0 to 26, so letras needs at least 27 key names; the index itself is what
        // gets compared with keyCorrecta.
        for (int i = 0; i <= 26; i++)
        {
            if (Input.GetKeyDown(letras[i]) )
            {
               

                keyIDPressed = i;
                sKeyPressed = keyIDPressed.ToString();
                keyPressed = letras[i];
                

                // Indices 0–9 are row 1, 10–19 are row 2 and 20–26 are row 3; for example, index
                // 14 gives row 2.
                if (i <= 9)    //Detectar si la tecla pertenece a la primera, segunda up o tercera up.
                {
                    filaPressed = 1;
                }
                if (i > 9 && i < 20)
                {
                    filaPressed = 2;
                }
                if (i > 19)
                {
                    filaPressed = 3;
                }
                


                if (keyIDPressed == keyCorrecta) //Detecta si la tecla apretada es la correcta
                {
                    // Integer Random.Range excludes the upper bound, so felicitacion is 9, 10 or
                    // 11, picking one of three clips in audioInstrucciones.
                    int felicitacion = Random.Range(9, 12);
                    if (idioma.isESP == true)
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        audioInstrucciones[felicitacion].Play();
                        Sugerencias.gameObject.SetActive(true);
                        currentCaracterPrincipal.gameObject.SetActive(true);

                    // Index 19 is shown as Ñ in Spanish because its keyString is the key name
                    // BackQuote, set by RandomLetra. Every other index shows keyString, which is
                    // the KeyCode name from teclas.
                    if (keyCorrecta == 19 && idioma.isESP == true)
                    {
                        currentCaracterPrincipal.text = "Ñ";
                    }
                    if (keyCorrecta != 19)
                    {
                        currentCaracterPrincipal.text = keyString;
                    }
                       
                        

                        // Timeline with a 1.5 s clip: the suggestion text appears at 0 s, the SFX
                        // and image at 2 s, and the word text at a fixed 2.5 s. The spoken word
                        // comes at SFX length + 3.5 s, leaving a 1.5 s gap after the SFX ends.
                        tareas.Nueva(0, cambioSugerencias);
                        // Only the Spanish branch points audioLogic.audioSonando at the SFX clip
                        // right away; playSFX sets it again when it fires.
                        audioLogic.audioSonando = HTletras.getaudioSFX(keyString, randomPicker);
                        tareas.Nueva(audioInstrucciones[felicitacion].clip.length + 0.5f, playSFX);
                        tareas.Nueva(2.5f, cambioPalabra);
                        tareas.Nueva(audioInstrucciones[felicitacion].clip.length + 0.5f,cambioImagen);
                        
                        tareas.Nueva(HTletras.getaudioSFX(keyString, randomPicker).clip.length + audioInstrucciones[felicitacion].clip.length + 2, playAudioPalabra);


                       
                    }
                    if (idioma.isESP == false) 
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        audioInstrucciones[felicitacion].Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        Sugerencias.gameObject.SetActive(true);
                        currentCaracterPrincipal.text = keyString;
                        


                        tareas.Nueva(0, cambioSugerencias);
                        tareas.Nueva(audioInstrucciones[felicitacion].clip.length + 0.5f, playSFX);
                        tareas.Nueva(2.5f, cambioPalabra);
                        tareas.Nueva(audioInstrucciones[felicitacion].clip.length + 0.5f, cambioImagen);
                        tareas.Nueva(HTletras.getaudioSFX(keyString, randomPicker).clip.length + audioInstrucciones[felicitacion].clip.length + 2, playAudioPalabra);


                      
                    }

                    // Setting intentos to 0 and returning skips the decrement and the setAnswering
                    // at the end, so input stays locked. Update then sees intentos 0 with a
                    // matching key and schedules RandomLetra, which unlocks input after its own
                    // prompts.
                    intentos = 0;
                    Debug.Log("Correcto");
                    return sKeyPressed;
                }
                


                // Hints play only while intentos is not 1, that is, at 3 or 2 after a new letter.
                // Clip 4 plays first, and the direction clip is delayed by clip 4's length.
                if (keyIDPressed != keyCorrecta && intentos != 1) //Detecta si la tecla es incorrecta y da una pista de direccion
                {


                    

                    // Within a row, a lower target index means left. For example, target 12 with
                    // 15 pressed plays clip 5, and target 15 with 12 pressed plays clip 6.
                    if (filaPressed == filacorrecta)
                    {


                        


                        if (keyCorrecta < keyIDPressed && filaPressed == filacorrecta)
                        {
                           

                            Debug.Log("mas a la izquierda");

                            audioLogic.audioSonando.Stop();
                            audioLogic.audioSonando = audioInstrucciones[4];
                            audioInstrucciones[4].Play();


                            isAnswering = true;

                            // audioSonando ends up on the direction clip, so a later
                            // audioLogic.audioSonando.Stop() acts on that clip rather than on clip
                            // 4.
                            audioLogic.audioSonando = audioInstrucciones[5];
                            audioInstrucciones[5].PlayDelayed(audioInstrucciones[4].clip.length);

                        }

                        if (keyCorrecta > keyIDPressed && filaPressed == filacorrecta)
                        {
                            
                            Debug.Log("mas a la derecha");
                            audioLogic.audioSonando.Stop();
                            audioLogic.audioSonando = audioInstrucciones[4];
                            audioInstrucciones[4].Play();

                            isAnswering = true;

                            audioLogic.audioSonando = audioInstrucciones[6];
                            audioInstrucciones[6].PlayDelayed(audioInstrucciones[4].clip.length);

                           
                        }
                    }



                    // A different row is judged by row alone. With target row 2, pressing in row 3
                    // plays clip 2 and pressing in row 1 plays clip 3; on the same row neither
                    // block runs.
                    if (filacorrecta < filaPressed)
                    {
                       

                        
                        Debug.Log("mas arriba");
                        audioLogic.audioSonando.Stop();
                        audioLogic.audioSonando = audioInstrucciones[4];
                        audioInstrucciones[4].Play();

                        isAnswering = true;

                        audioLogic.audioSonando = audioInstrucciones[2];
                        audioInstrucciones[2].PlayDelayed(audioInstrucciones[4].clip.length);
                    }

                    if (filacorrecta > filaPressed)
                    {
                        audioLogic.audioSonando.Stop();
                        audioLogic.audioSonando = audioInstrucciones[4];
                        audioInstrucciones[4].Play();

                        isAnswering = true;

                        audioLogic.audioSonando = audioInstrucciones[3];
                        audioInstrucciones[3].PlayDelayed(audioInstrucciones[4].clip.length);

                        Debug.Log("mas abajo");
                    }
                }
                // On the last try (intentos 1) no hint plays; the current audio stops, and the
                // decrement below brings intentos to 0. Trace of three misses: intentos 3, 2 and 1
                // give hint, hint, silence, then Update picks a new letter.
                if (keyIDPressed != keyCorrecta && intentos == 1)
                { 
                    audioLogic.audioSonando.Stop();
                    isAnswering = true;
                    tareas.Nueva(0, setAnswering);
                }
            }
        }



        // Only a press that matched a letras entry uses up a try. Other keys leave intentos
        // unchanged but still reach the setAnswering scheduled below.
        if (keyIDPressed != -1)
        {
            intentos = intentos-1;
        }
        tareas.Nueva(audioInstrucciones[4].clip.length + audioInstrucciones[6].clip.length + 0.5f, setAnswering);//le puse esto para que no se corte el audio de error cuando se elige el random de nuevo
        return sKeyPressed;
    }


    private void RandomLetra()
    {
        isAnswering = true;


        desactivador();
        // Random.Range(0, 27) yields 0–26, matching the 27 indices read from teclas and letras.
        keyCorrecta = Random.Range(0, 27);


        if (keyCorrecta == 19 && idioma.isESP == true)// Esto arregla un error de que la palabra correcta se detectara como KeyCode.BackQuote ya que ñ funciona tambien como esa que en ingles no es una letra.
        {
            keyString = "BackQuote";
        }

        // In English, index 19 is replaced by 4, so the check below fills keyString from
        // teclas[4].
        if(keyCorrecta == 19 && idioma.isESP == false)
        {
            keyCorrecta = 4;
        }
        if (keyCorrecta != 19)
        {
            keyString = teclas[keyCorrecta].ToString();
        }
        audioInstrucciones[8].Play();
        // Prompt order: clip 8 plays first, and the letter sound starts 0.5 s after it ends. Clip
        // 1 starts 0.5 s after the letter sound ends, and the word audio starts 0.5 s after clip 1
        // starts.
        HTletras.getsonidoLetra(keyString,randomPicker).PlayDelayed(audioInstrucciones[8].clip.length + 0.5f);
        audioInstrucciones[1].PlayDelayed(audioInstrucciones[8].clip.length + HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 1);
        HTletras.getAudioPalabra(keyString, randomPicker).PlayDelayed(audioInstrucciones[8].clip.length + HTletras.getsonidoLetra(keyString, randomPicker).clip.length+1.5f);

       intentos = 3;


        // Same row mapping as in getKeyPressed, so a hint compares filacorrecta with filaPressed
        // on equal terms.
        if (keyCorrecta <= 9)    //Detectar si la tecla pertenece a la primera, segunda up o tercera up.
        {
            filacorrecta = 1;
        } 
        if (keyCorrecta >= 20)
        {
            filacorrecta = 3;
        }
        if ( keyCorrecta > 9 && keyCorrecta < 20)
        {
            filacorrecta = 2;
        }
        Debug.Log(keyString);
            Debug.Log(keyCorrecta);
            Debug.Log(filacorrecta);
        // Input unlocks after the lengths of clip 8, the letter, clip 1 and the word, plus 1.5 s.
        // For example, 2 + 1 + 1.5 + 1 + 1.5 gives 7 s.
        tareas.Nueva(audioInstrucciones[8].clip.length + HTletras.getsonidoLetra(keyString, randomPicker).clip.length + audioInstrucciones[1].clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length + 1.5f, setAnswering);
    }

    
    /// <summary>
    /// Runs from the schedule set up on a correct answer and shows the image HTletras returns for
    /// the current keyString and randomPicker.
    /// </summary>
    private void cambioImagen()
    {
                        Debug.Log("cambiando Imagen");
                        currentImage.gameObject.SetActive(true);
                        Sprite newSprite = HTletras.getImg(keyString,randomPicker);
                        currentImage.GetComponent<Image>().sprite = newSprite;
                        Debug.Log(HTletras.getPalabra(keyString, randomPicker));
    }

    private void cambioPalabra() 
    {
        currentText.gameObject.SetActive(true);
        currentText.text = HTletras.getPalabra(keyString, randomPicker);
        Debug.Log("Cambiando Palabra");
    }

    private void cambioSugerencias() 
    {
        Sugerencias.gameObject.SetActive(true);
        Sugerencias.text = HTletras.getSugerencia(keyString, randomPicker);
        Debug.Log("Cambiando Palabra");
    }

    /// <summary>
    /// Each play helper stops audioLogic's current source and registers the new clip there before
    /// playing it, so audioLogic tracks one clip at a time.
    /// </summary>
    void playSonidoLetra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getsonidoLetra(keyString, randomPicker);
        HTletras.getsonidoLetra(keyString, randomPicker).Play();
        Debug.Log("Playing letra");
    }

    void playSFX()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getaudioSFX(keyString, randomPicker);
        HTletras.getaudioSFX(keyString, randomPicker).Play();
        Debug.Log("Playing SFX");
    }

    void playAudioPalabra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getAudioPalabra(keyString, randomPicker);
        HTletras.getAudioPalabra(keyString, randomPicker).Play();
        Debug.Log("Playing Sonido");
    }

    void desactivador()
    {
        // Turning the AudioMain object off and on stops its playback. The HTletras length fields
        // are then zeroed, including lengthSFX, which Update uses in its delay.
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;

        HTletras.lenghtLetra = 0f;
        HTletras.lengthAudioPalabra=0f;
        HTletras.lengthSFX=0f;




        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Sugerencias.text = "";

        Debug.Log("Desactivando");
    }
    /// <summary>
    /// Passed as a callback to tareas.Nueva so that input unlocks once the paired time has passed.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }
}
