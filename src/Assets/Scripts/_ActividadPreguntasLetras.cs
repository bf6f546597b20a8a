/*
 * Runs a keyboard quiz on letter sounds. Each round plays the sound of a random target letter, and
 * the player presses keys until they hit it or use up three tries. Update screens the press and
 * hands it to getKeyPressed, which first shows the suggestion for the pressed key. It then plays a
 * reward sequence of greeting, letter sound, word text, image and word audio, or else speaks a row
 * or column hint. isAnswering is the shared input lock: code sets it true when audio starts, and
 * setAnswering entries queued with tareas.Nueva clear it. RandomLetra starts each round: OnEnable
 * queues it after the intro, and Update queues it once intentos reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// letras and teclas must each hold at least 27 entries, because indices 0–26 are read from both.
/// </summary>
public class _ActividadPreguntasLetras : MonoBehaviour
{
    [SerializeField] public PantallaAyudascript ayuda;
    [SerializeField] public PantallasAyuda creditos;

    [Header("Audio")]
    [SerializeField] public AudioSource AudioMain;

    [SerializeField] public CanalAudioActividades audioLogic;
    /// <summary>
    /// Only its audioSonando is set, to clip 1, during the reward.
    /// </summary>
    [SerializeField] public AuLogic_IntroActividades logicIntro;

    [SerializeField] public Lang_Selector idioma;
    [SerializeField] public HashtableLetras HTletras;

    [SerializeField] public int waitTime = 0;

    /// <summary>
    /// Indices used here: 0 greets a correct answer, 1 follows the letter sound, 4 opens each hint
    /// followed by 2, 3, 5 or 6, 7 answers keys in teclasdormidas, and 8 or 9 play on the last
    /// miss.
    /// </summary>
    public AudioSource[] audioInstrucciones;

    public bool isAnswering;

    public ActivitySelector introActividad;

    public int keyCorrecta;
    public int keyIDPressed;
    public int filaPressed;
    public int filacorrecta;
    public string keyPressed;
    public string keyString;
    /// <summary>
    /// Name of the teclas entry for the last letter pressed. cambioSugerencias uses it as the
    /// lookup key.
    /// </summary>
    public string StringPressed;
    public int intentos;
    public int randomPicker = 1;

    [Header("Elementos Actividad")]
    [SerializeField] public Image currentImage;
    [SerializeField] public TMP_Text currentText;
    [SerializeField] public TMP_Text currentCaracterPrincipal;
    [SerializeField] public TMP_Text Sugerencias;

    [Header("Teclas")]
    [SerializeField] public KeyCode[] teclas;
    [SerializeField] public string[] letras;
    [SerializeField] public KeyCode[] numeros;
    /// <summary>
    /// Keys that only trigger clip 7 and never count as a try.
    /// </summary>
    [SerializeField] public KeyCode[] teclasdormidas;

    void OnEnable()
    {
        // Empties tareas.listaTareas before new entries are added, so only this activation's
        // entries remain.
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";
        if (idioma.isESP && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length + 0.5f, RandomLetra);
            // The lock is set after the queue calls, but within the same frame, so no key press
            // can get through before it.
            isAnswering = true;
        }
        if (!idioma.isESP && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            waitTime = 7;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length + 0.5f, RandomLetra);
            isAnswering = true;
        }
    }

    void OnDisable()
    {
        // Clearing the lock lets the next OnEnable pass its isAnswering == false check and replay
        // the intro.
        isAnswering = false;
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.anyKeyDown == true && intentos <= 3 && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            // A key from teclasdormidas plays clip 7, queues setAnswering for its length and
            // returns, so no try is spent. This branch does not set isAnswering itself.
            foreach (KeyCode tecla in teclasdormidas)
            {
                if (Input.GetKey(tecla) && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
                {
                    audioLogic.audioSonando.Stop();
                    audioLogic.audioSonando = audioInstrucciones[7];
                    audioInstrucciones[7].Play();
                    tareas.Nueva(audioInstrucciones[7].clip.length, setAnswering);
                    return;
                }
            }
            // Tab, Return and mouse buttons return before getKeyPressed, so they never count as a
            // try.
            if (Input.GetKey(KeyCode.Tab) == true)
            {
                return;
            }
            if (Input.GetKey(KeyCode.Return) == true)
            {
                return;
            }
            if (Input.GetKey(KeyCode.Mouse0) == true)
            {
                return;
            }
            if (Input.GetKey(KeyCode.Mouse1) == true)
            {
                return;
            }

            getKeyPressed();

            // After a correct answer the next round waits for letter + 4 + clip 0 + 1.8 + word.
            // For example, 1 + 4 + 2 + 1.8 + 1.5 = 10.3 s.
            if (intentos <= 0 && keyCorrecta == keyIDPressed && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 4 + audioInstrucciones[0].clip.length + 1.8f + 
                    HTletras.getAudioPalabra(keyString, randomPicker).clip.length, RandomLetra);
            }
            // After the third miss, audioSonando holds the clip 8 or 9 chosen in getKeyPressed, so
            // the new letter follows 1.5 s after that clip's length.
            if (intentos <= 0 && keyCorrecta != keyIDPressed && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                tareas.Nueva(audioLogic.audioSonando.clip.length + 1.5f, RandomLetra);
            }
        }
        return;
    }

    /// <summary>
    /// Finds the letter key pressed this frame, shows its suggestion and sets its row. It then
    /// plays the reward or a hint and updates intentos. Index, name and row are left in fields for
    /// Update.
    /// </summary>
    public string getKeyPressed()
    {
        keyIDPressed = -1;
        string aSend = "";
        for (int i = 0; i <= 26; i++)
        {
            if (Input.GetKeyDown(letras[i]))
            {
                keyIDPressed = i;
                aSend = keyIDPressed.ToString();
                StringPressed = teclas[i].ToString();
                keyPressed = letras[i];

                // Called for every letter pressed, before the answer is judged, so the suggestion
                // always matches the key just pressed.
                cambioSugerencias();

                // Rows by index: 0–9 gives row 1, 10–19 gives row 2, 20–26 gives row 3.
                if (i <= 9)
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

                if (keyIDPressed == keyCorrecta)
                {
                    if (idioma.isESP)
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        // Clip 0 plays directly while audioSonando is set to AudioMain.
                        audioInstrucciones[0].Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        Sugerencias.gameObject.SetActive(true);
                        // In Spanish the target at index 19 is shown as "Ñ"; for any other index
                        // keyString is shown.
                        if (keyCorrecta == 19 && idioma.isESP)
                        {
                            currentCaracterPrincipal.text = ("Ñ");
                        }
                        if (keyCorrecta != 19)
                        {
                            currentCaracterPrincipal.text = keyString;
                        }
                        tareas.Nueva(0, cambioSugerencias);
                        // Worked timing, with clip 0 = 2 s and letter = 1 s: the letter sound is
                        // queued at 3.8 s and clip 1 starts at 5 s. Word text and image use fixed
                        // offsets of 4 and 6 s, and the word audio is queued at 7 s.
                        tareas.Nueva(audioInstrucciones[0].clip.length + 1.8f, playSonidoLetra);
                        logicIntro.audioSonando = audioInstrucciones[1];
                        audioInstrucciones[1].PlayDelayed(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 4);
                        tareas.Nueva(4, cambioPalabra); 
                        tareas.Nueva(6, cambioImagen);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 6, playAudioPalabra);
                    }
                    // In English keyCorrecta is never 19 because RandomLetra remaps it, so
                    // keyString is shown as it is.
                    if (!idioma.isESP)
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        audioInstrucciones[0].Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        Sugerencias.gameObject.SetActive(true);
                        currentCaracterPrincipal.text = keyString;
                        tareas.Nueva(0, cambioSugerencias); 
                        tareas.Nueva(audioInstrucciones[0].clip.length + 1.8f, playSonidoLetra);
                        logicIntro.audioSonando = audioInstrucciones[1];
                        audioInstrucciones[1].PlayDelayed(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 4);
                        tareas.Nueva(4, cambioPalabra);
                        tareas.Nueva(6, cambioImagen);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 6, playAudioPalabra);         
                    }
                    // The early return keeps intentos at 0 for Update, which then queues the next
                    // round after the reward.
                    intentos = 0;
                    Debug.Log("Correcto");
                    return aSend;
                }
                // A miss with tries left plays clip 4 and then a direction clip delayed by clip
                // 4's length. Row decides up or down; within the same row, index decides left or
                // right. With target 12 and press 5 (rows 2 and 1), clip 3 plays.
                if (keyIDPressed != keyCorrecta && intentos != 1)
                {
                    if (filaPressed == filacorrecta)
                    {
                        
                        if (keyCorrecta < keyIDPressed && filaPressed == filacorrecta)
                        {
                            Debug.Log("mas a la izquierda");
                            audioLogic.audioSonando.Stop();
                            audioLogic.audioSonando = audioInstrucciones[4];
                            audioInstrucciones[4].Play();
                            isAnswering = true;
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
                // On the last miss Random.Range(8, 10) picks clip 8 or 9. The lock is released
                // after that clip's length.
                if (keyIDPressed != keyCorrecta && intentos == 1)
                {
                    audioLogic.audioSonando.Stop();
                    audioLogic.audioSonando = audioInstrucciones[Random.Range(8, 10)];
                    audioLogic.audioSonando.Play();
                    isAnswering = true;
                    tareas.Nueva(audioLogic.audioSonando.clip.length, setAnswering);
                }
            }
        }
        // Counts a try only when a listed letter was pressed, so intentos goes 3, 2, 1, 0 over
        // three misses.
        if (keyIDPressed != -1)
        {
            intentos--;
        }
        // Reached after every press that is not a correct answer. It releases the lock after clip
        // 4 + clip 2 + 1 s, for example 1 + 1.5 + 1 = 3.5 s.
        tareas.Nueva(audioInstrucciones[4].clip.length + audioInstrucciones[2].clip.length + 1, setAnswering);
        return aSend;
    }
    /// <summary>
    /// Starts a round: resets the screen, picks a target from 0 to 26, plays its letter sound and
    /// keeps input locked until 0.5 s after that sound.
    /// </summary>
    void RandomLetra()
    {
        isAnswering = true;
        desactivador();
        keyCorrecta = Random.Range(0, 27);
        // In Spanish, index 19 uses the literal "BackQuote" as its lookup key. In English it
        // becomes 4, and teclas[4] is read by the check below.
        if (keyCorrecta == 19 && idioma.isESP)
        {
            keyString = "BackQuote";
        }
        if (keyCorrecta == 19 && !idioma.isESP)
        {
            keyCorrecta = 4;
        }
        if (keyCorrecta != 19)
        {
            keyString = teclas[keyCorrecta].ToString();
        }
        // Must follow the keyString assignment, because playSonidoLetra looks the clip up by
        // keyString.
        playSonidoLetra();
        intentos = 3;
        if (keyCorrecta <= 9)
        {
            filacorrecta = 1;
        }
        if (keyCorrecta >= 20)
        {
            filacorrecta = 3;
        }
        if (keyCorrecta > 9 && keyCorrecta < 20)
        {
            filacorrecta = 2;
        }
        Debug.Log(keyCorrecta);
        Debug.Log(filacorrecta);
        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + 0.5f, setAnswering);
    }

    private void cambioImagen()
    {
        Debug.Log("cambiando Imagen");
        currentImage.gameObject.SetActive(true);
        Sprite nextImage = HTletras.getImg(keyString, randomPicker);
        currentImage.GetComponent<Image>().sprite = nextImage;
        Debug.Log(HTletras.getPalabra(keyString, randomPicker));
    }
    private void cambioPalabra()
    {
        currentText.gameObject.SetActive(true);
        currentText.text = HTletras.getPalabra(keyString, randomPicker);
        Debug.Log("Cambiando Palabra");
    }
    /// <summary>
    /// Looks up StringPressed instead of keyString, so the suggestion belongs to the pressed key
    /// rather than the target.
    /// </summary>
    private void cambioSugerencias()
    {
        Sugerencias.gameObject.SetActive(true);
        Sugerencias.text = HTletras.getSugerencia(StringPressed, randomPicker);
        Debug.Log("Cambiando Palabra");
    }
    /// <summary>
    /// Stops the clip recorded in audioSonando, records the letter sound there and plays it. It is
    /// public, unlike the other play and display methods here.
    /// </summary>
    public void playSonidoLetra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getsonidoLetra(keyString, randomPicker);
        HTletras.getsonidoLetra(keyString, randomPicker).Play();
        Debug.Log("Playing letra");
    }
    private void playAudioPalabra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getAudioPalabra(keyString, randomPicker);
        HTletras.getAudioPalabra(keyString, randomPicker).Play();
        Debug.Log("Playing Sonido");
    }
    /// <summary>
    /// Stops both the channel clip and AudioMain, then toggles AudioMain's GameObject off and on.
    /// It also zeroes the HTletras lengths and hides every display element, Sugerencias included.
    /// </summary>
    private void desactivador()
    {
        audioLogic.audioSonando.Stop();
        AudioMain.Stop();
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        HTletras.lenghtLetra = 0;
        HTletras.lengthAudioPalabra = 0;
        HTletras.lengthSFX = 0;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        Sugerencias.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Sugerencias.text = "";
        Debug.Log("Desactivando");
    }


    public void setAnswering()
    {
        isAnswering = false;
    }
}
