/*
 * Drives a Braille number exercise: the player marks up to six cells by key presses, then Return
 * turns the marked pattern into a digit and plays its audio. OnEnable resets the screen and plays
 * the intro in the chosen language, and tareas.Nueva calls setAnswering once the clip has run its
 * length. The isAnswering flag is shared by OnEnable, Update and setAnswering, and it blocks dot
 * input while an intro or instruction clip plays. Marked cells build up in PuntosBool across
 * frames until Checkletra reads and clears them.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class FormemosNumerosPK : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    public Dropdown_UILetras ddLetras;
    public Dropdown_UILetras ddNumeros;
    public Dropdown_UILetras ddBraille;
    public Dropdown_UILetras ddPerkins;
    /// <summary>
    /// True while an intro or instruction clip is playing; Update takes no dot keys then, and
    /// setAnswering clears it.
    /// </summary>
    public bool isAnswering;
    public ActivitySelector introActividad;
    public AudioSource AudioMain;
    public CanalAudioActividades audioLogic;
    public Lang_Selector idioma;
    public Toggle modoLectura;
    public KeyCode[] teclas;
    /// <summary>
    /// Key names read by onKeypressed, index i marking PuntosBool[i]; at least six entries are
    /// needed.
    /// </summary>
    public string[] letrasCajetin;
    /// <summary>
    /// Six flags, one per cell, set by onKeypressed and cleared by Checkletra; at least six entries
    /// are needed.
    /// </summary>
    public bool[] PuntosBool;
    public int keyPressed;
    /// <summary>
    /// Keys that replay instrucciones[0] when pressed outside an answer.
    /// </summary>
    public KeyCode[] letrasDurmiendo;
    public AudioSource[] instrucciones;
    public string PuntoID;
    public string letra;
    public maquinaActividades actividadCajetin;
    [Header("Audios")]
    public AudioSource[] audiosLetras;
    [Header("Elementos Actividad")]
    public Image currentImage;
    public TMP_Text currentText;
    public TMP_Text currentCaracterPrincipal;
    public TMP_Text Sugerencias;
    void OnEnable()
    {
        // Dropping scheduled tasks keeps a setAnswering queued on an earlier enable from firing at
        // the wrong moment.
        tareas.listaTareas.Clear();
        Sugerencias.text = "";
        desactivador();
        
        // Each branch is skipped when an earlier answer is still running or credits or help is
        // open, so no intro overlaps those screens.
        if (idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            
            introActividad.IntroActividadESP.Play();
            // Input stays locked for exactly the clip length, then setAnswering re-enables
            // maquinaActividades.
            tareas.Nueva(introActividad.IntroActividadESP.clip.length,setAnswering);
            isAnswering = true;
        }
        
        if (!idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length,setAnswering);
            isAnswering = true;
        }
        
    }
    
    /// <summary>
    /// Clearing the flag lets OnEnable play the intro again on the next enable.
    /// </summary>
    void OnDisable()
    {
        
        isAnswering = false;
        
    }
    void Start()
    {
        
    }
    void Update()
    {
        // Only the first frame of a key press counts, and none while locked or while an overlay is
        // open.
        if (Input.anyKeyDown && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {

            foreach (KeyCode keyCode in letrasDurmiendo)
            {
                if (Input.GetKey(keyCode))
                {

                    isAnswering = true;
                    audioLogic.audioSonando.Stop();
                    audioLogic.audioSonando = instrucciones[0];
                    instrucciones[0].Play();
                    // The instruction clip locks input until it ends; onKeypressed still runs
                    // below in this same frame.
                    tareas.Nueva(instrucciones[0].clip.length,setAnswering);
                }
            }

            onKeypressed();
        }
        // Return is not gated by isAnswering, so a pattern can be checked during a clip as long as
        // no dropdown or overlay is open.
        if (Input.GetKeyDown(KeyCode.Return) && !ddBraille.isOpen && !ddLetras.isOpen && !ddNumeros.isOpen && !ddPerkins.isOpen && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            Checkletra();
        }



    }

    /// <summary>
    /// Marks cells; a cell stays set until Checkletra runs, so pressing its key again has no
    /// further effect.
    /// </summary>
    public void onKeypressed()
    {
        
        // The upper bound 5 ties this loop to exactly six cells.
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
    /// <summary>
    /// Resets the six button sprites, then matches the full six-flag pattern against ten fixed
    /// patterns; a match stores the digit in letra and plays its clip.
    /// </summary>
    public void Checkletra()
    {
        actividadCajetin.boton1.GetComponent<Image>().sprite = actividadCajetin.spriteOff[0];
        actividadCajetin.boton2.GetComponent<Image>().sprite = actividadCajetin.spriteOff[1];
        actividadCajetin.boton3.GetComponent<Image>().sprite = actividadCajetin.spriteOff[2];
        actividadCajetin.boton4.GetComponent<Image>().sprite = actividadCajetin.spriteOff[3];
        actividadCajetin.boton5.GetComponent<Image>().sprite = actividadCajetin.spriteOff[4];
        actividadCajetin.boton6.GetComponent<Image>().sprite = actividadCajetin.spriteOff[5];

        // Only index 0 is set, so the digit is 1. For {T,F,F,T,T,F}, indices 0, 3 and 4, the
        // fourth branch yields "4" and audiosLetras[3].
        if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "1";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            audioLogic.audioSonando = audiosLetras[0];
            audiosLetras[0].Play();
            
        }
        else if(PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "2";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            audioLogic.audioSonando = audiosLetras[1];
            audiosLetras[1].Play();
        }
        else if(PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "3";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[3] = false;
            audioLogic.audioSonando = audiosLetras[2];
            audiosLetras[2].Play();
            
        }
        else if(PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "4";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioLogic.audioSonando = audiosLetras[3];
            audiosLetras[3].Play();
        }
        else if(PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "5";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[4] = false;
            audioLogic.audioSonando = audiosLetras[4];
            audiosLetras[4].Play();
            
        }
        else if(PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "6";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            audioLogic.audioSonando = audiosLetras[5];
            audiosLetras[5].Play();
            
        }
        else if(PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "7";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioLogic.audioSonando = audiosLetras[6];
            audiosLetras[6].Play();
            
        }
        else if(PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            letra = "8";
            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[4] = false;
            audioLogic.audioSonando = audiosLetras[7];
            audiosLetras[7].Play();
        }
        else if(!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5])
        {
            letra = "9";
            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            audioLogic.audioSonando = audiosLetras[8];
            audiosLetras[8].Play();
            
        }
        else if(!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5])
        {
            // Each matched branch clears exactly the flags its pattern requires, so all six end
            // false before the next entry.
            letra = "0";
            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioLogic.audioSonando = audiosLetras[9];
            audiosLetras[9].Play();
            
        }
        else
        {
            audioLogic.audioSonando = audiosLetras[10];
            audiosLetras[10].Play();
            Debug.Log("ninguna letra");
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            PuntosBool[5] = false;
        }
    }
    /// <summary>
    /// Resets the view on enable: buttons off, current audio stopped, activity component disabled,
    /// and every text and image hidden until later code shows them.
    /// </summary>
    private void desactivador()
    {

        actividadCajetin.boton1.GetComponent<Image>().sprite = actividadCajetin.spriteOff[0];
        actividadCajetin.boton2.GetComponent<Image>().sprite = actividadCajetin.spriteOff[1];
        actividadCajetin.boton3.GetComponent<Image>().sprite = actividadCajetin.spriteOff[2];
        actividadCajetin.boton4.GetComponent<Image>().sprite = actividadCajetin.spriteOff[3];
        actividadCajetin.boton5.GetComponent<Image>().sprite = actividadCajetin.spriteOff[4];
        actividadCajetin.boton6.GetComponent<Image>().sprite = actividadCajetin.spriteOff[5];
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        // maquinaActividades stays disabled until setAnswering runs after the intro.
        actividadCajetin.GetComponent<maquinaActividades>().enabled = false;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Sugerencias.gameObject.SetActive(false);


    }
    /// <summary>
    /// Callback given to tareas.Nueva; it ends the locked phase and turns maquinaActividades back
    /// on.
    /// </summary>
    public void setAnswering()
    {
        actividadCajetin.GetComponent<maquinaActividades>().enabled = true;
        isAnswering = false;
    }
}
