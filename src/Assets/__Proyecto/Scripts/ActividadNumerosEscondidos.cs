/*
 * Runs a digit-guessing round. After the spoken intro, a random digit from 0 to 9 is announced,
 * and the player presses digit keys to find it. A wrong press plays a direction clue, and a right
 * press plays praise, the number's name, a picture, a word and a sound effect. Each timed step
 * goes through the shared static tareas queue, which runs callbacks such as setAsnwFalse,
 * randomNumber and cambioTexto after their delays. isAnswering locks input while audio plays,
 * intentos counts the tries left, and randomNumber resets both at the start of every round.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class _actividadNumerosEscondidos : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    public AudioSource AudioMain;
    public CanalAudioActividades audioLogic;
    
    /// <summary>
    /// Set while audio or a queued step is running, and Update ignores keys while it is set. It is
    /// cleared by setAsnwFalse, randomNumber, OnDisable and the no-digit path of GetPressedNumber.
    /// </summary>
    public bool isAnswering;
    /// <summary>
    /// Holds the digit read by GetPressedNumber this frame, or -1 when no digit key went down;
    /// randomNumber also resets it to -1.
    /// </summary>
    public int keyPressed;
    /// <summary>
    /// Target digit from 0 to 9, picked by randomNumber and used to index audiosNombreNumeros,
    /// audiosSFX and sprites.
    /// </summary>
    public int keyCorrecta;
    /// <summary>
    /// Tries left in the round: randomNumber sets it to 3 and every digit press decrements it. A
    /// right answer forces it to 0 before the decrement, which leaves it at -1.
    /// </summary>
    public int intentos;
    
    public ActivitySelector introActividad;
    public Lang_Selector idioma;
    public tasManager_ShowWait taskManager;
    /// <summary>
    /// Extra seconds after the reward sound effect before the next number. OnEnable sets it to 7
    /// only on the English path; the Spanish path keeps the Inspector value.
    /// </summary>
    public float waitTime;
    [Header("Elementos Actividad")]
    public Image currentImage;
    public TMP_Text currentText;
    public TMP_Text currentCaracterPrincipal;
    public TMP_Text Sugerencias;

    [Header("Audios")] 
    public AudioSource[] audiosInstrucciones;

    /// <summary>
    /// Indexed by digit 0 to 9, as are audiosSFX, audiosPalabras, sprites and palabras, so each of
    /// these arrays needs at least ten entries.
    /// </summary>
    public AudioSource[] audiosNombreNumeros;
    public AudioSource[] audiosSFX;
    public AudioSource[] audiosPalabras;

    [Header("Images")] 
    public Sprite[] sprites;

    public string[] palabras;

    [Header("Array Letras")]
    public KeyCode[] letrasteclado;

    private void OnEnable()
    {
        // Drops steps queued by an earlier session so they cannot fire after reactivation.
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";

        // The intro starts only when no answer is in progress and neither overlay is open. Both
        // callbacks fire 0.5 s after the clip ends, so input unlocks and the first number is
        // spoken at the same moment.
        if (idioma.isESP==true && isAnswering==false && creditos.CreditosAbierto==false && ayuda.ayudaAbierta==false)
        {
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length + 0.5f, setAsnwFalse);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length + 0.5f, randomNumber);
            isAnswering = true;
        }

        if (idioma.isESP==false && isAnswering==false && creditos.CreditosAbierto==false && ayuda.ayudaAbierta==false)
        {
            // Set before the intro so that, in English, the pause after a correct answer is 7 s.
            waitTime = 7f;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length + 0.5f, setAsnwFalse);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length + 0.5f, randomNumber);
            isAnswering = true;
        }
    }

    private void OnDisable()
    {
        isAnswering = false;
    }

    private void Start()
    {
        
    }

    void Update()
    {
        // Runs once per key press while idle. Letter keys, Tab, Return and mouse buttons are
        // filtered out before the press is treated as a digit answer.
        if (Input.anyKeyDown && intentos <= 3 && isAnswering==false && creditos.CreditosAbierto==false && ayuda.ayudaAbierta==false)
        {
            foreach (var key in letrasteclado)
            {
                if (Input.GetKey(key))
                {
                    // Locks input and makes AudioMain the tracked source, then unlocks once
                    // instruction 7 finishes.
                    isAnswering=true;
                    audioLogic.audioSonando.Stop();
                    audioLogic.playingIntro = true;
                    audioLogic.audioSonando = AudioMain;
                    audiosInstrucciones[7].Play();
                    tareas.Nueva(audiosInstrucciones[7].clip.length, setAsnwFalse);
                    return;
                }
                
            }
            if (Input.GetKey(KeyCode.Tab))
            {
                return;
            }
            if (Input.GetKey(KeyCode.Return))
            {
                return;
            }
            if (Input.GetKey(KeyCode.Mouse0))
            {
                return;
            }
            if (Input.GetKey(KeyCode.Mouse1))
            {
                return;
            }

            // GetPressedNumber does all the grading and plays the audio; its returned label is
            // only logged.
            Debug.Log(GetPressedNumber());

            // After a right answer intentos is -1, so the next number is queued after the sound
            // effect plus waitTime. For example, a 1.5 s effect with waitTime 7 queues it at 8.5
            // s.
            if (intentos <= 0 && keyCorrecta == keyPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                tareas.Nueva(audiosSFX[keyCorrecta].clip.length + waitTime,randomNumber);
            }

            // The third wrong press brings intentos to 0, so the next number is queued after clips
            // 4 and 6 plus 0.5 s.
            if (intentos <= 0 && keyCorrecta != keyPressed && creditos.CreditosAbierto==false && ayuda.ayudaAbierta==false)
            {
                tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[6].clip.length + 0.5f,randomNumber);
            }

        }
    }

    /// <summary>
    /// Grades the digit pressed this frame against keyCorrecta. It returns "" when no digit went
    /// down, "Correcto" after queuing the reward, or otherwise the direction label whose clue clips
    /// it plays. Every graded press decrements intentos.
    /// </summary>
    public string GetPressedNumber()
    {
        isAnswering = true;
        keyPressed = -1;
        string s = "";
        // Each pass recomputes the direction label, so after the loop it reflects the last digit
        // found. While keyPressed is still -1 it can never equal keyCorrecta, which is always 0 to
        // 9.
        for (int i = 0; i <= 9; i++)
        {
            if (Input.GetKeyDown(i.ToString()))
            {
                keyPressed = i;
            }
            // A press above the target gives "izquierda" and any other press gives "derecha". With
            // keyCorrecta 4, pressing 7 gives "izquierda" and pressing 2 gives "derecha".
            s = keyPressed > keyCorrecta ? "izquierda" : "derecha";

            if (keyPressed == keyCorrecta)
            {
                audioLogic.audioSonando.Stop();
                audioLogic.playingIntro = true;
                // The int overload of Random.Range excludes its upper bound, so praise clip 0, 1
                // or 2 plays.
                int randomPicker = UnityEngine.Random.Range(0, 3);
                audioLogic.audioSonando = audiosInstrucciones[randomPicker];
                audiosInstrucciones[randomPicker].Play();
                // Reward timeline from the press: digit text at 1 s, and the spoken number 0.5 s
                // after the praise ends. The picture shows at twice the number clip plus 1 s, and
                // the word text at twice the word clip plus 0.5 s. The sound effect plays at twice
                // the word clip plus 2 s, and the word audio at twice the number clip plus 2 s.
                tareas.Nueva(1f, cambioTexto);
                // audioSonando is reassigned three times in this block; the last value, the
                // sound-effect source, is the one later Stop calls reach.
                audioLogic.audioSonando = audiosNombreNumeros[keyPressed];
                audiosNombreNumeros[keyPressed].PlayDelayed(audiosInstrucciones[randomPicker].clip.length + 0.5f);
                tareas.Nueva(audiosNombreNumeros[keyPressed].clip.length * 2f + 1 , cambioImagen);
                audioLogic.audioSonando = audiosSFX[keyPressed];
                tareas.Nueva(audiosPalabras[keyPressed].clip.length * 2f + 2f, playsfx);
                tareas.Nueva(audiosPalabras[keyPressed].clip.length * 2f + 0.5f, cambioPalabra);
                tareas.Nueva(audiosNombreNumeros[keyPressed].clip.length * 2f + 2f, playPalabra);
                s = "Correcto";
                // Zeroing intentos, followed by the decrement below, makes Update queue the next
                // number. isAnswering stays set until randomNumber clears it.
                intentos = 0;
                break;
            }
        }

        // No digit went down this frame, for example a non-digit key that passed Update's filters,
        // so input unlocks without costing a try.
        if (keyPressed == -1)
        {
            isAnswering = false;
            return "";
        }
        
        // A wrong press plays clip 4 followed by a clue clip and unlocks 0.5 s after both. Above a
        // nonzero target the clue is clip 5 (target 5, press 8 gives 4 then 5); below it the clue
        // is clip 6. Pressing 0 below a nonzero target plays clip 5, and a target of 0 is always
        // followed by clip 6.
        if (s == "izquierda" && keyCorrecta != 0 && keyPressed != 0)
        {
            audioLogic.audioSonando = audiosInstrucciones[4];
            audiosInstrucciones[4].Play();
            audioLogic.audioSonando = audiosInstrucciones[5];
            audiosInstrucciones[5].PlayDelayed(audiosInstrucciones[4].clip.length);
            isAnswering=true;
            tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[5].clip.length + 0.5f,setAsnwFalse);
        }

        if (s == "izquierda" && keyCorrecta != 0 && keyPressed == 0)
        {
            audioLogic.audioSonando = audiosInstrucciones[4];
            audiosInstrucciones[4].Play();
            audioLogic.audioSonando = audiosInstrucciones[6];
            audiosInstrucciones[6].PlayDelayed(audiosInstrucciones[4].clip.length);
            isAnswering=true;
            tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[6].clip.length + 0.5f,setAsnwFalse);
        }
        
        if (s == "derecha" && keyCorrecta != 0 && keyPressed != 0)
        {
            audioLogic.audioSonando = audiosInstrucciones[4];
            audiosInstrucciones[4].Play();
            audioLogic.audioSonando = audiosInstrucciones[6];
            audiosInstrucciones[6].PlayDelayed(audiosInstrucciones[4].clip.length);
            isAnswering=true;
            tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[6].clip.length + 0.5f,setAsnwFalse);
        }
        
        if (s == "derecha" && keyCorrecta != 0 && keyPressed == 0)
        {
            audioLogic.audioSonando = audiosInstrucciones[4];
            audiosInstrucciones[4].Play();
            audioLogic.audioSonando = audiosInstrucciones[5];
            audiosInstrucciones[5].PlayDelayed(audiosInstrucciones[4].clip.length);
            isAnswering=true;
            tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[5].clip.length+ 0.5f,setAsnwFalse);
        }
        
        if (s == "izquierda" && keyCorrecta == 0)
        {
            audioLogic.audioSonando = audiosInstrucciones[4];
            audiosInstrucciones[4].Play();
            audioLogic.audioSonando = audiosInstrucciones[6];
            audiosInstrucciones[6].PlayDelayed(audiosInstrucciones[4].clip.length);
            isAnswering=true;
            tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[6].clip.length + 0.5f,setAsnwFalse);
        }
        
        if (s == "derecha" && keyCorrecta == 0)
        {
            audioLogic.audioSonando = audiosInstrucciones[4];
            audiosInstrucciones[4].Play();
            audioLogic.audioSonando = audiosInstrucciones[6];
            audiosInstrucciones[6].PlayDelayed(audiosInstrucciones[4].clip.length);
            isAnswering=true;
            tareas.Nueva(audiosInstrucciones[4].clip.length + audiosInstrucciones[6].clip.length + 0.5f,setAsnwFalse);
        }
        
        // This also runs after a right answer, which is what leaves intentos at -1.
        intentos--;
        return s;
    }

    /// <summary>
    /// Starts a round: it clears the screen, picks keyCorrecta from 0 to 9 (Random.Range excludes
    /// 10), speaks it, and resets intentos to 3 and keyPressed to -1. isAnswering is cleared first,
    /// so the player can answer while the number is still playing.
    /// </summary>
    void randomNumber()
    {
        isAnswering = false;
        desactivador();
        keyCorrecta = UnityEngine.Random.Range(0, 10);
        Debug.Log(keyCorrecta);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = audiosNombreNumeros[keyCorrecta];
        audiosNombreNumeros[keyCorrecta].Play();
        intentos = 3;
        keyPressed = -1;
    }

    /// <summary>
    /// keyPressed equals keyCorrecta on the correct path that queues this step, so it plays the
    /// target's effect.
    /// </summary>
    void playsfx()
    {
        audioLogic.audioSonando.Stop();
        audiosSFX[keyPressed].Play();
    }

    void playPalabra()
    {
        audioLogic.audioSonando.Stop();
        audiosPalabras[keyPressed].Play();
    }

    /// <summary>
    /// Shows the sprite for keyCorrecta.
    /// </summary>
    void cambioImagen()
    {
        currentImage.gameObject.SetActive(true);
        currentImage.GetComponent<Image>().sprite = sprites[keyCorrecta];
        Debug.Log("Cambiando Img");
    }

    void cambioTexto()
    {
        currentCaracterPrincipal.gameObject.SetActive(true);
        currentCaracterPrincipal.text = keyPressed.ToString();
        Debug.Log("Cambiando Texto");
    }

    void cambioPalabra()
    {
        currentText.gameObject.SetActive(true);
        currentText.text = palabras[keyPressed];
        Debug.Log("Cambiando Palabra");
    }

    /// <summary>
    /// Resets the screen between rounds. Turning AudioMain's object off and on stops its playback,
    /// the tracked source is stopped and playingIntro is cleared, and the number, picture and word
    /// are hidden.
    /// </summary>
    void desactivador()
    {
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Debug.Log("Desactivando");
    }

    public void setAnswering()
    {
        isAnswering = true;
    }
    
    /// <summary>
    /// Queued after clips finish so that input reopens.
    /// </summary>
    public void setAsnwFalse()
    {
        isAnswering = false;
    }
}
