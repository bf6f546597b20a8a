/*
 * Runs a digit activity. Pressing 0 to 9 shows the digit and plays its spoken name; for 1 to 9 it
 * then plays a sound effect and a word clip, and reveals an image and a caption on timers. Each
 * press queues callbacks in the shared static tareas list, and tasManager_ShowWait fires each one
 * when its time arrives. The last callback, setAnswering, clears isAnswering and so reopens input.
 * desactivador resets the screen, stops audio and drops all pending callbacks before each new
 * sequence, and keys listed in teclasDormidas play an instruction clip instead of a digit
 * sequence.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class keyboardMappingTest : MonoBehaviour
{
    /// <summary>
    /// Only the open flags of these two screens are read; while either is open, the intro, every
    /// digit branch and the teclasDormidas branch are skipped.
    /// </summary>
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    /// <summary>
    /// Supplies the Spanish and English intro sources played by OnEnable.
    /// </summary>
    public ActivitySelector introActividad;
    public string keyPressed;

    /// <summary>
    /// Big digit label: desactivador hides it and each branch shows it again with the pressed
    /// digit.
    /// </summary>
    public TMP_Text caracterPrincipal;
    /// <summary>
    /// Caption revealed later by cambioTexto, which copies it from currentPalabraText.
    /// </summary>
    public TMP_Text caracterNombre;
    /// <summary>
    /// Element picture revealed later by cambioImagen with the sprite staged in CurrentImage.
    /// </summary>
    public Image imagenElemento;
    /// <summary>
    /// Its audioSonando holds the source currently speaking; every step stops it before pointing it
    /// at the next clip, so the name, effect and word replace one another instead of overlapping.
    /// </summary>
    public AuLogic_IntroActividades audioPlaying;
    public AudioSource audioMain;
    /// <summary>
    /// isESP picks the Spanish or English intro and caption; any value other than true is treated
    /// as English.
    /// </summary>
    public Lang_Selector Idioma;

    public tasManager_ShowWait taskmanager;
    /// <summary>
    /// Input lock: set to true when a sequence starts, and cleared by the queued setAnswering or by
    /// OnDisable.
    /// </summary>
    public bool isAnswering;
    /// <summary>
    /// For 1 to 9 its audioSonando is pointed at the digit's effect, so a later desactivador call
    /// can stop it.
    /// </summary>
    public CanalAudioActividades audiosActividades;
    /// <summary>
    /// Digit of the running sequence. playsfx and playPalabra read it only when their tasks fire,
    /// so it must not change before then; the isAnswering check keeps new branches from overwriting
    /// it mid-sequence.
    /// </summary>
    public int numeropressed;
    /// <summary>
    /// Indexed directly by the digit, so it needs at least 10 entries; key 0 never reads it.
    /// </summary>
    public AudioSource[] NumerosSFX;
    /// <summary>
    /// Word clips, indexed by digit in the same way as NumerosSFX and played by playPalabra after
    /// the effect.
    /// </summary>
    public AudioSource[] palabras;
    public string currentCaracter;
    /// <summary>
    /// Staging image: each branch sets its sprite at once, and cambioImagen copies it into
    /// imagenElemento when the timer fires.
    /// </summary>
    public Image CurrentImage;
    /// <summary>
    /// Staging text for the caption, which cambioTexto copies into caracterNombre.
    /// </summary>
    public TMP_Text currentPalabraText;
    public TMP_Text Sugerencias;

    [Header("Teclas Dormidas")]
    public KeyCode[] Numeros;
    /// <summary>
    /// Keys that are not part of this activity; holding one while idle plays audioInstrucciones[0].
    /// </summary>
    public KeyCode[] teclasDormidas;
    public AudioSource[] audioInstrucciones;
    public string teclapressed;

    [Header("SFX Numeros")]
    public AudioSource sfx_numero1;
    public AudioSource sfx_numero2;
    public AudioSource sfx_numero3;
    public AudioSource sfx_numero4;
    public AudioSource sfx_numero5;
    public AudioSource sfx_numero6;
    public AudioSource sfx_numero7;
    public AudioSource sfx_numero8;
    public AudioSource sfx_numero9;

    /// <summary>
    /// Spoken digit names, played first in each branch; their clip length sets the delay of the
    /// steps that follow.
    /// </summary>
    [Header("Nombre Numeros")]
    public AudioSource nameN1;
    public AudioSource nameN2;
    public AudioSource nameN3;
    public AudioSource nameN4;
    public AudioSource nameN5;
    public AudioSource nameN6;
    public AudioSource nameN7;
    public AudioSource nameN8;
    public AudioSource nameN9;
    public AudioSource nameN0;

    [Header("Nombre SFX")]
    public AudioSource palabraN1;
    public AudioSource palabraN2;
    public AudioSource palabraN3;
    public AudioSource palabraN4;
    public AudioSource palabraN5;
    public AudioSource palabraN6;
    public AudioSource palabraN7;
    public AudioSource palabraN8;
    public AudioSource palabraN9;

    /// <summary>
    /// Sprites staged into CurrentImage for 1 to 9; key 0 shows no image.
    /// </summary>
    [Header("Imagenes Numeros")]
    public Sprite img_numero1;
    public Sprite img_numero2;
    public Sprite img_numero3;
    public Sprite img_numero4;
    public Sprite img_numero5;
    public Sprite img_numero6;
    public Sprite img_numero7;
    public Sprite img_numero8;
    public Sprite img_numero9;

    /// <summary>
    /// Resets the screen and tasks, then plays the intro in the current language unless locked or
    /// an overlay is open. setAnswering is queued for when the intro ends.
    /// </summary>
    void OnEnable()
    {
        // Clearing the static list drops callbacks queued by any component, not only this one.
        tareas.listaTareas.Clear();
        Sugerencias.text = "";
        desactivador();
        if (Idioma.isESP)
        {
            if(!isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                introActividad.IntroActividadESP.Play();
                // Example: with a 6.2 s intro, setAnswering is queued at Time.time + 6.2, so
                // digits stay locked until the intro ends.
                tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            }
            

        }
        // English case; it cannot also fire after the Spanish one, because that branch has already
        // set isAnswering.
        if (!Idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            isAnswering = true;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
        }
    }

    /// <summary>
    /// Releases the lock so the intro can play again on the next enable; OnEnable then clears any
    /// tasks left in the list.
    /// </summary>
    void OnDisable()
    {
        isAnswering = false;
    }

    private void Start()
    {
    }

    /// <summary>
    /// Only the lowest digit pressed in a given frame starts a sequence, because the first matching
    /// branch sets isAnswering and the later checks then fail.
    /// </summary>
    void Update()
    {

        // Digit checks run only on frames with a fresh key press; the teclasDormidas check below
        // runs on every frame.
        if (Input.anyKeyDown)
        {
            foreach (KeyCode Keycode in teclasDormidas)
            {
                // After the loop, teclapressed holds the name of the last entry in teclasDormidas,
                // whichever key was actually pressed.
                teclapressed = Keycode.ToString();
            }

           

            // Key 0 only speaks the name and then shows the caption; it queues no effect, word or
            // image.
            if (Input.GetKeyDown(KeyCode.Alpha0) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 0;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "0";
                Debug.Log(Input.inputString);
                // Stops whatever is current (for example the intro) before the name takes over the
                // handle.
                audioPlaying.audioSonando.Stop();
                audioPlaying.audioSonando = nameN0;
                nameN0.Play();
                tareas.Nueva(nameN0.clip.length, cambioTexto);
                // Both tasks have the same due time, but tasManager_ShowWait fires one per frame
                // in list order, so the caption appears one frame before input unlocks.
                tareas.Nueva(nameN0.clip.length, setAnswering);
                
                // Setting the caption after queueing cambioTexto is fine: Time.time is fixed
                // within a frame and the due test is a strict >, so no task queued in this frame
                // fires in it.
                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Cero";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Zero";
                }


            }

            // Timeline for digits 1 to 9, with name length n, effect length s and word length w:
            // effect at n, word at n + s, unlock at n + s + w. Example: n = 1, s = 2, w = 1.5
            // gives 1.0, 3.0 and 4.5 s after the press.
            if (Input.GetKeyDown(KeyCode.Alpha1) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "1";
                numeropressed = 1;
                audioPlaying.audioSonando.Stop();
                // playingIntro is raised here and, within this class, lowered only by
                // desactivador.
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN1;
                nameN1.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN1.clip.length, playsfx);
                tareas.Nueva(nameN1.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                Debug.Log("playing delayed");
                // Key 1 times the image from the effect length. Keys 2 to 9 time it from the name
                // length instead.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length, cambioImagen);
                // Staged now; cambioImagen shows it when its task fires.
                CurrentImage.sprite = img_numero1;
                currentCaracter = "1";
                // The caption delay is twice the effect length measured from the press, not from
                // the end of the name; with s = 2 the caption shows at 4 s.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length * 2, cambioTexto);
                tareas.Nueva(nameN1.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);
                
                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Bostezo";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Yawn";
                }

              


            }

            if (Input.GetKeyDown(KeyCode.Alpha2) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 2;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "2";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN2;
                nameN2.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN2.clip.length, playsfx);
                tareas.Nueva(nameN2.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                // The image appears as the name ends, when the effect starts.
                tareas.Nueva(nameN2.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero2;
                currentCaracter = "2";
                // Caption delay is the effect length plus a fixed offset, counted from the press.
                // The offset is 0.5 s here and differs per digit, from 0.4 s to 0.9 s.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.5f, cambioTexto);
                tareas.Nueva(nameN2.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Gatos";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Cats";
                }


            }

            if (Input.GetKeyDown(KeyCode.Alpha3) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 3;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "3";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN3;
                nameN3.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN3.clip.length, playsfx);
                tareas.Nueva(nameN3.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                tareas.Nueva(nameN3.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero3;
                currentCaracter = "3";
                // Example: a 2 s effect puts the caption at 2.8 s after the press, whatever the
                // length of the name.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.8f, cambioTexto);
                tareas.Nueva(nameN3.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Estornudos";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Sneezes";
                }


            }

            if (Input.GetKeyDown(KeyCode.Alpha4) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 4;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "4";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN4;
                nameN4.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN4.clip.length, playsfx);
                tareas.Nueva(nameN4.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                // Key 4 alone adds 0.4 s, so its image appears slightly after the name ends.
                tareas.Nueva(nameN4.clip.length + 0.4f, cambioImagen);
                CurrentImage.sprite = img_numero4;
                currentCaracter = "4";
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.7f, cambioTexto);
                tareas.Nueva(nameN4.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Besos";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Kisses";
                }


            }

            if (Input.GetKeyDown(KeyCode.Alpha5) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 5;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "5";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN5;
                nameN5.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN5.clip.length, playsfx);
                tareas.Nueva(nameN5.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                tareas.Nueva(nameN5.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero5;
                currentCaracter = "5";
                // Example: with a 1.5 s effect, the caption appears 2.1 s after the press.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.6f, cambioTexto);
                tareas.Nueva(nameN5.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Relojes";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Clocks";
                }
            }

            if (Input.GetKeyDown(KeyCode.Alpha6) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 6;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "6";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN6;
                nameN6.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN6.clip.length, playsfx);
                tareas.Nueva(nameN6.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                tareas.Nueva(nameN6.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero6;
                currentCaracter = "6";
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.7f, cambioTexto);
                tareas.Nueva(nameN6.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Pitos";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Whistles";
                }


            }

            if (Input.GetKeyDown(KeyCode.Alpha7) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 7;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "7";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN7;
                nameN7.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN7.clip.length, playsfx);
                tareas.Nueva(nameN7.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                tareas.Nueva(nameN7.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero7;
                currentCaracter = "7";
                // The smallest offset (0.4 s) of the digit branches.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.4f, cambioTexto);
                tareas.Nueva(nameN7.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Campanas";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Bells";
                }
            }

            if (Input.GetKeyDown(KeyCode.Alpha8) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 8;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "8";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN8;
                nameN8.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN8.clip.length, playsfx);
                tareas.Nueva(nameN8.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                tareas.Nueva(nameN8.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero8;
                currentCaracter = "8";
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.6f, cambioTexto);
                tareas.Nueva(nameN8.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Notas";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Notes";
                }
            }

            if (Input.GetKeyDown(KeyCode.Alpha9) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                numeropressed = 9;
                desactivador();
                caracterPrincipal.gameObject.SetActive(true);
                caracterPrincipal.text = "9";
                Debug.Log(Input.inputString);
                audioPlaying.audioSonando.Stop();
                audioPlaying.playingIntro = true;
                audioPlaying.audioSonando = nameN9;
                nameN9.Play();

                audiosActividades.audioSonando = NumerosSFX[numeropressed];
                tareas.Nueva(nameN9.clip.length, playsfx);
                tareas.Nueva(nameN9.clip.length + NumerosSFX[numeropressed].clip.length, playPalabra);
                tareas.Nueva(nameN9.clip.length, cambioImagen);
                CurrentImage.sprite = img_numero9;
                currentCaracter = "9";
                // The largest offset (0.9 s) of the digit branches.
                tareas.Nueva(NumerosSFX[numeropressed].clip.length + 0.9f, cambioTexto);
                tareas.Nueva(nameN9.clip.length + NumerosSFX[numeropressed].clip.length + palabras[numeropressed].clip.length, setAnswering);

                if (Idioma.isESP)
                {
                    currentPalabraText.text = "Perros";
                }
                if (!Idioma.isESP)
                {
                    currentPalabraText.text = "Dogs";
                }
            }




          
        }
        // Teclas no validas

        foreach (KeyCode Keycode in teclasDormidas)
        {
            // Uses GetKey, not GetKeyDown, so holding a listed key replays the instruction each
            // time the lock is released at the clip's end.
            if (Input.GetKey(Keycode) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                isAnswering = true;
                // Also hides any digit, image or caption left from a previous sequence.
                desactivador();
                audioInstrucciones[0].Play();
                // Locks input for exactly the instruction clip's length.
                tareas.Nueva(audioInstrucciones[0].clip.length, setAnswering);

            }
        }           
        
    }

    // FUNCTIONS DE REPRODUCCION DE AUDIOS
    void playsfx()
    {
        // Fires from a task once the name clip has ended; it plays the effect for the digit held
        // in numeropressed at that moment.
        audioPlaying.audioSonando.Stop();
        audioPlaying.audioSonando = NumerosSFX[numeropressed];
        NumerosSFX[numeropressed].Play();
    }

    /// <summary>
    /// Fires after the name and effect, making the word the current audioSonando so the next reset
    /// can stop it.
    /// </summary>
    void playPalabra()
    {
        audioPlaying.audioSonando.Stop();
        audioPlaying.audioSonando = palabras[numeropressed];
        palabras[numeropressed].Play();
    }

    /// <summary>
    /// Shows the element picture with whatever sprite the last branch staged in CurrentImage.
    /// </summary>
    void cambioImagen()
    {
        imagenElemento.gameObject.SetActive(true);
        imagenElemento.GetComponent<Image>().sprite = CurrentImage.sprite;
    }

    /// <summary>
    /// Shows the caption, copying the text the branch set on currentPalabraText.
    /// </summary>
    void cambioTexto()
    {
        caracterNombre.gameObject.SetActive(true);
        caracterNombre.text = currentPalabraText.text;
    }

    /// <summary>
    /// Returns the activity to a blank, silent state: it empties the shared task list, stops every
    /// audio handle and hides the digit, picture and caption.
    /// </summary>
    void desactivador()
    {
        // This also drops any pending setAnswering, so every caller that sets isAnswering queues
        // its own release afterwards.
        tareas.listaTareas.Clear();
        audiosActividades.audioSonando.Stop();
        audioMain.Stop();
        audioPlaying.audioSonando.Stop();
        // Lowers the flag raised by the digit branches.
        audioPlaying.playingIntro = false;
        audiosActividades.audioSonando.Stop();
        imagenElemento.gameObject.SetActive(false);
        caracterNombre.gameObject.SetActive(false);
        caracterPrincipal.gameObject.SetActive(false);
    }

    /// <summary>
    /// Queued as the last task of every sequence started in this class, and the only place besides
    /// OnDisable that releases the lock.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }
}
