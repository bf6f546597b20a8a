/*
 * Runs a keyboard game in which the player finds a hidden letter key. Each round picks a random
 * target key and plays its article, its word and a closing clip. The player is then guided toward
 * that key by spoken hints for row and direction. Update passes each new key press to
 * getKeyPressed, which either starts a reward sequence of sounds, image and text, or plays a hint
 * and uses up one of three tries. isAnswering is the shared input lock: code sets it true whenever
 * audio starts, and setAnswering or waitInput clear it once they are queued through tareas.Nueva
 * with times built from clip lengths. OnEnable empties that queue and plays the intro before the
 * first RandomLetra, and OnDisable clears the lock so the next enable can start again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The inspector arrays letras and teclas must hold at least 27 entries, because both getKeyPressed
/// and RandomLetra index them from 0 to 26.
/// </summary>
public class _ActividadObjetosEscondidos : MonoBehaviour
{
    /// <summary>
    /// ayuda.ayudaAbierta and creditos.CreditosAbierto are checked before any input is handled.
    /// While either is true, Update ignores keys and OnEnable skips the intro.
    /// </summary>
    [SerializeField] public PantallaAyudascript ayuda;
    [SerializeField] public PantallasAyuda creditos;

    [Header("Audio")]
    [SerializeField] public AudioSource AudioMain;

    /// <summary>
    /// audioSonando is the clip that gets stopped before each new one starts. Every branch
    /// reassigns it to the clip it plays, so the next Stop acts on that clip.
    /// </summary>
    [SerializeField] public CanalAudioActividades audioLogic;
    /// <summary>
    /// Only its audioSonando field is touched here: the reward sequence sets it to clip 14.
    /// </summary>
    [SerializeField] public AuLogic_IntroActividades logicIntros;

    [SerializeField] public Lang_Selector idioma;
    /// <summary>
    /// Every per-letter asset (article, word, hidden and found clips, letter sound, SFX, image,
    /// word text and suggestion) is looked up with keyString and randomPicker.
    /// </summary>
    [SerializeField] public HashtableLetras HTletras;

    [SerializeField] public int waitTime = 0;

    /// <summary>
    /// Indices used here: 4 opens every hint, 2, 3, 5 and 6 follow it for up, down, left and right,
    /// 7 answers number keys, 9 to 11 greet a correct answer, and 14 plays after the word in the
    /// reward.
    /// </summary>
    public AudioSource[] audioInstrucciones;

    /// <summary>
    /// While this is true, Update ignores every key press.
    /// </summary>
    public bool isAnswering;

    public ActivitySelector introActividad;

    /// <summary>
    /// Index from 0 to 26 into teclas and letras of the key the player must find.
    /// </summary>
    public int keyCorrecta;
    /// <summary>
    /// Set to -1 when no key in letras went down this frame.
    /// </summary>
    public int keyIDPressed;
    /// <summary>
    /// filaPressed and filacorrecta hold keyboard rows 1 to 3, derived from the index ranges 0–9,
    /// 10–19 and 20–26.
    /// </summary>
    public int filaPressed;
    public int filacorrecta;
    public string keyPressed;
    public string keyString;
    /// <summary>
    /// RandomLetra sets this to 3 and each missed letter lowers it by one. At 0 Update starts the
    /// next round.
    /// </summary>
    public int intentos;
    /// <summary>
    /// Passed as the second argument to every HTletras lookup; this class never changes it.
    /// </summary>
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

    void OnEnable()
    {
        // Empties tareas.listaTareas before anything new is queued, so only entries from this
        // activation remain in it.
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";
        if (idioma.isESP && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            // The lock is taken before the intro so keys pressed during it are ignored. For
            // example, with a 6 s intro, setAnswering is queued at 6 and RandomLetra at 6.5, and
            // RandomLetra locks input again until its own prompt ends.
            isAnswering = true;
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length + 0.5f, RandomLetra);
        }
        if (!idioma.isESP && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            isAnswering = true;
            waitTime = 7;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length + 0.5f, RandomLetra);
        }
    }

    void OnDisable()
    {
        // OnEnable starts the intro only while isAnswering is false, so clearing it here lets the
        // next activation begin a fresh round.
        isAnswering = false;
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Input is handled only on a frame with a new key press, with no lock and neither overlay
        // open.
        if (Input.anyKeyDown == true && intentos <= 3 && isAnswering == false && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            // A number key does not count as a try. It plays clip 7, locks input for that clip's
            // length and returns before getKeyPressed.
            foreach (KeyCode tecla in numeros)
            {
                if (Input.GetKey(tecla))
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
            // Mouse buttons, Tab and Return return early, so they never reach getKeyPressed or use
            // up a try.
            if (Input.GetKey(KeyCode.Mouse0))
                return;
            if (Input.GetKey(KeyCode.Mouse1))
                return;
            if (Input.GetKey(KeyCode.Tab))
                return;
            if (Input.GetKey(KeyCode.Return))
                return;

            // The returned string is not used. The outcome reaches the checks below through
            // keyIDPressed and intentos.
            getKeyPressed();

            // On a correct answer getKeyPressed set intentos to 0 without lowering it further, and
            // the keys match. The next round waits for the full reward sequence: the time of its
            // last playAudioPalabra plus 5 s. With the sample lengths in getKeyPressed that is
            // 11.5 + 5 = 16.5 s.
            if (intentos <= 0 && keyCorrecta == keyIDPressed && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                       + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length + HTletras.getaudioSFX(keyString, randomPicker).clip.length + 7.5f, RandomLetra);
            }
            // After the third miss intentos has reached 0 and the keys differ, so the next letter
            // starts at once with no reward.
            if (intentos <= 0 && keyCorrecta != keyIDPressed && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                tareas.Nueva(0, RandomLetra); 
            }
        }
        return;
    }

    /// <summary>
    /// Checks each entry of letras for a key that went down this frame, and records its index, name
    /// and row. It then handles a hit or a miss. The loop does not stop after a miss, so more than
    /// one letter pressed in the same frame is handled in order.
    /// </summary>
    public string getKeyPressed()
    {
        keyIDPressed = -1;
        string aSend = "";
        // The bound of 26 requires letras to hold at least 27 names.
        for (int i = 0; i <= 26; i++)
        {
            if (Input.GetKeyDown(letras[i]))
            {
                keyIDPressed = i;
                aSend = keyIDPressed.ToString();
                keyPressed = letras[i];
                // Rows by index: 0–9 gives row 1, 10–19 gives row 2, 20–26 gives row 3. For
                // example, index 14 gives row 2.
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
                        // Random.Range with int bounds excludes the maximum, so one of clips 9, 10
                        // or 11 greets the player.
                        audioLogic.audioSonando = audioInstrucciones[Random.Range(9, 12)];
                        audioLogic.audioSonando.Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        Sugerencias.gameObject.SetActive(true);
                        // In Spanish, index 19 shows "Ñ" instead of keyString, which RandomLetra
                        // set to "BackQuote" for that key.
                        if (keyCorrecta == 19 && idioma.isESP)
                        {
                            currentCaracterPrincipal.text = ("Ñ");
                        }
                        if (keyCorrecta != 19)
                        {
                            currentCaracterPrincipal.text = keyString;
                        }

                        tareas.Nueva(0, cambioSugerencias);

                        // Worked timing, with clip 11 = 1 s, found clip = 2 s, word = 1 s, clip 14
                        // = 2 s, letter = 1 s and SFX = 1 s. The found clip is queued at 1, word
                        // audio and image at 3.5, and clip 14 starts at 5. The letter sound is
                        // queued at 7.5, SFX and word text at 9, and the word audio again at 11.5.
                        // These offsets always use clip 11's length, whichever of clips 9–11
                        // played.
                        tareas.Nueva(audioInstrucciones[11].clip.length, getFoundAudio);
                        tareas.Nueva(audioInstrucciones[11].clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + 0.5f, playAudioPalabra);
                        // Clip 14 is started with PlayDelayed instead of a tareas entry, and
                        // logicIntros.audioSonando is pointed at it.
                        logicIntros.audioSonando = audioInstrucciones[14];
                        audioInstrucciones[14].PlayDelayed(HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + 1f);
                        tareas.Nueva(HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + 1.5f, playSonidoLetra);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + 2f, playSFX);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length + HTletras.getaudioSFX(keyString, randomPicker).clip.length + 2.5f, playAudioPalabra);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + 2f, cambioPalabra);
                        tareas.Nueva(audioInstrucciones[11].clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + 0.5f, cambioImagen);
                    }
                    // keyCorrecta is never 19 in English because RandomLetra remaps it, so there
                    // is no "Ñ" case here. The greeting clip plays directly while audioSonando is
                    // set to AudioMain. Sugerencias is made visible later by cambioSugerencias.
                    if (!idioma.isESP)
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        audioInstrucciones[Random.Range(9, 12)].Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        currentCaracterPrincipal.text = keyString;

                        tareas.Nueva(0, cambioSugerencias);

                        tareas.Nueva(audioInstrucciones[11].clip.length, getFoundAudio);
                        tareas.Nueva(audioInstrucciones[11].clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + 0.5f, playAudioPalabra);
                        logicIntros.audioSonando = audioInstrucciones[14];
                        audioInstrucciones[14].PlayDelayed(HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length 
                            + audioInstrucciones[11].clip.length + 1f);
                        tareas.Nueva(HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + 1.5f, playSonidoLetra);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + 2f, playSFX);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length + HTletras.getaudioSFX(keyString, randomPicker).clip.length + 2.5f, playAudioPalabra);
                        tareas.Nueva(HTletras.getsonidoLetra(keyString, randomPicker).clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length
                            + audioInstrucciones[11].clip.length + audioInstrucciones[14].clip.length + 2f, cambioPalabra);
                        tareas.Nueva(audioInstrucciones[11].clip.length + HTletras.getFoundAudio(keyString, randomPicker).clip.length + 0.5f, cambioImagen);
                    }
                    // Returning before the decrement below keeps intentos at 0, which Update reads
                    // together with matching keys to queue the next round after the reward.
                    intentos = 0;
                    Debug.Log("Correcto");
                    return aSend;
                }
                // A miss with tries left plays clip 4 followed by a direction clip. When the rows
                // match, the column is compared by index: with target 3 and press 7, both in row
                // 1, keyCorrecta is smaller and clip 5 plays.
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
                        // A target index above the pressed one in the same row plays clip 6. For
                        // example, target 8 with press 2.
                        if (keyCorrecta > keyIDPressed && filaPressed == filacorrecta)
                        {
                            Debug.Log("mas a la derecha");
                            audioLogic.audioSonando.Stop();
                            audioLogic.audioSonando = audioInstrucciones[4];
                            audioInstrucciones[4].Play();
                            isAnswering = true;
                            audioLogic.audioSonando = audioInstrucciones[6];
                            audioInstrucciones[6].PlayDelayed(audioInstrucciones[4].clip.length) ;
                        }
                    }
                    // A target row numbered lower than the pressed row plays clip 2. For example,
                    // target 4 (row 1) with press 15 (row 2).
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
                    // A target row numbered higher than the pressed row plays clip 3. For example,
                    // target 22 (row 3) with press 11 (row 2).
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
                // On the last miss the audio stops and no hint plays. The decrement below brings
                // intentos to 0, and Update then queues the next letter at 0.
                if (keyIDPressed != keyCorrecta && intentos == 1)
                {
                    audioLogic.audioSonando.Stop();
                    isAnswering = true;
                    tareas.Nueva(0, setAnswering);
                }
            }
        }
        // The decrement happens only when a listed letter was pressed. Over three misses intentos
        // goes 3, 2, 1, 0.
        if (keyIDPressed != -1)
        {
            intentos--;
        }
        // Reached on every path except a correct answer, including when no letter matched. The
        // lock is released after clip 4 + clip 2 + 1 s, for example 1 + 1.5 + 1 = 3.5 s, for every
        // hint direction.
        tareas.Nueva(audioInstrucciones[4].clip.length + audioInstrucciones[2].clip.length + 1, setAnswering);
        return aSend;
    }
    /// <summary>
    /// Starts a round: locks input, resets the screen through desactivador, picks the target, plays
    /// its spoken prompt and resets tries and row.
    /// </summary>
    void RandomLetra()
    {
        isAnswering = true;
        desactivador();
        // The int form of Random.Range excludes 27, giving 0–26, one value for each letras index.
        keyCorrecta = Random.Range(0, 27);
        // In Spanish, index 19 uses the literal "BackQuote" as its HTletras key instead of
        // teclas[19]. In English, 19 becomes 4 before the check below, so keyString comes from
        // teclas[4], and index 4 is chosen with chance 2/27.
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
        // Article, word and hidden clips are chained with PlayDelayed. With article 1 s, word 1.5
        // s and hidden 2 s, the word starts at 1.5 and the hidden clip at 3.5, and waitInput is
        // queued at 1 + 1.5 + 2 + 2 = 6.5 s.
        HTletras.getArticulo(keyString, randomPicker).Play();
        HTletras.getAudioPalabra(keyString, randomPicker).PlayDelayed(HTletras.getArticulo(keyString, randomPicker).clip.length + 0.5f);
        HTletras.getEscondido(keyString, randomPicker).PlayDelayed(HTletras.getAudioPalabra(keyString, randomPicker).clip.length + HTletras.getArticulo(keyString, randomPicker).clip.length + 1f);
        tareas.Nueva(HTletras.getArticulo(keyString, randomPicker).clip.length + HTletras.getAudioPalabra(keyString, randomPicker).clip.length + HTletras.getEscondido(keyString, randomPicker).clip.length + 2f, waitInput);

        // Each new letter gets three tries. The row then follows the same index ranges as
        // filaPressed.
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

        Debug.Log(keyString);
        Debug.Log(keyCorrecta);
        Debug.Log(filacorrecta);
    }
    /// <summary>
    /// Releases the input lock once the prompt has finished. Its effect is the same as
    /// setAnswering.
    /// </summary>
    public void waitInput()
    {
        isAnswering = false;
    }

    /// <summary>
    /// Shows the image that HTletras holds for the target key.
    /// </summary>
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
    /// Uses keyString, so the suggestion shown is the one for the target key.
    /// </summary>
    private void cambioSugerencias()
    {
        Sugerencias.gameObject.SetActive(true);
        Sugerencias.text = HTletras.getSugerencia(keyString, randomPicker);
        Debug.Log("Cambiando Palabra");
    }
    /// <summary>
    /// Each play method stops the clip recorded in audioSonando, records the new clip there and
    /// plays it. A later clip therefore cuts off the earlier one.
    /// </summary>
    private void playSonidoLetra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getsonidoLetra(keyString, randomPicker);
        HTletras.getsonidoLetra(keyString, randomPicker).Play();
        Debug.Log("Playing letra");
    }
    private void playSFX()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getaudioSFX(keyString, randomPicker);
        HTletras.getaudioSFX(keyString, randomPicker).Play();
        Debug.Log("Playing SFX");
    }
    private void playAudioPalabra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getAudioPalabra(keyString, randomPicker);
        HTletras.getAudioPalabra(keyString, randomPicker).Play();
        Debug.Log("Playing Sonido");
    }
    private void getFoundAudio()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getFoundAudio(keyString, randomPicker);
        HTletras.getFoundAudio(keyString, randomPicker).Play();
    }

    /// <summary>
    /// Resets the screen for a new round. Turning AudioMain's GameObject off and back on stops
    /// whatever that AudioSource was playing.
    /// </summary>
    private void desactivador()
    {           
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        // Zeroes the three length fields on HTletras.
        HTletras.lenghtLetra = 0;
        HTletras.lengthAudioPalabra = 0;
        HTletras.lengthSFX = 0;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        // The text is cleared but the Sugerencias object stays active in this class.
        Sugerencias.text = "";
        Debug.Log("Desactivando");
    }
    public void setAnswering()
    {
        isAnswering = false;
    }
}
