/*
 * Runs a keyboard-location quiz. After the spoken intro it picks a random key, plays that key's
 * word audio and waits for the learner to press it. Update filters raw input and passes letter
 * presses to getKeyPressed. A correct press is celebrated with the character, word, image and
 * letter sound; a wrong one gets a spoken hint toward the right row or direction. isAnswering acts
 * as an input lock that feedback sets and scheduled setAnswering calls clear, and intentos counts
 * down three tries before RandomLetra is queued through tareas to start the next round.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ActividadComoEmpieza : MonoBehaviour
{
    /// <summary>
    /// When ayuda.ayudaAbierta or creditos.CreditosAbierto is true, OnEnable starts no intro and
    /// Update accepts no key presses.
    /// </summary>
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    [Header("Audio")]
    public AudioSource AudioMain;
    public CanalAudioActividades audioLogic;
    public Lang_Selector idioma;
    public HashtableLetras HTletras;
    /// <summary>
    /// Seconds, plus one, between a correct answer and the next RandomLetra. Only the English intro
    /// path sets it (to 7), so in Spanish it keeps its Inspector value.
    /// </summary>
    public int waitTime;
    /// <summary>
    /// Indices used: 0 to 2 congratulations, 4 the opening of every hint, 5 to 8 the left, right,
    /// up and down hints, 9 played after a congratulation, 10 for teclasdormidas keys, 11 and 12
    /// final-miss clips. The array needs at least 13 entries.
    /// </summary>
    public AudioSource[] audioInstrucciones;
    /// <summary>
    /// Input lock: true while intro or feedback audio plays. Update ignores keys until setAnswering
    /// or RandomLetra clears it.
    /// </summary>
    public bool isAnswering;
    public ActivitySelector introActividad;
    /// <summary>
    /// Index 0 to 26 into teclas and letras of the key to find; keyIDPressed is the pressed index,
    /// or -1 when no letter key went down this frame.
    /// </summary>
    public int keyCorrecta;
    public int keyIDPressed;
    /// <summary>
    /// Rows are numbered 1 to 3 from index: 0-9 row 1, 10-19 row 2, 20-26 row 3.
    /// </summary>
    public int filaPressed;
    public int filacorrecta;
    public string keyPressed;
    /// <summary>
    /// Name of the target key, taken from teclas or set to "BackQuote" for index 19 in Spanish;
    /// every HTletras lookup about the target uses it. StringPressed is the pressed key's name and
    /// drives the suggestions.
    /// </summary>
    public string keyString;
    public string StringPressed;
    /// <summary>
    /// Tries left: RandomLetra sets 3, each letter press subtracts one, a correct press sets 0.
    /// </summary>
    public int intentos;

    [Header("Elementos Actividad")]
    public Image currentImage;
    public TMP_Text currentText;
    public TMP_Text currentCaracterPrincipal;
    public TMP_Text Sugerencias;
    [Header("Teclas")]
    public KeyCode[] teclas;
    public string[] letras;
    /// <summary>
    /// Keys that, if held during a key press, play instruction 10 instead of being scored.
    /// </summary>
    public KeyCode[] teclasdormidas;
    /// <summary>
    /// Passed as the second argument to every HTletras lookup.
    /// </summary>
    public int randomPicker = 1;
    
    private void OnEnable()
    {
        // Emptying the task queue first keeps callbacks from an earlier activation from firing
        // into this one.
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";
        // setAnswering unlocks input when the intro clip ends and RandomLetra starts the first
        // round half a second later; isAnswering is set at once so keys pressed during the intro
        // are ignored.
        if (idioma.isESP == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length + 0.5f, RandomLetra);
            isAnswering = true;
        }
        if (idioma.isESP == false && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            waitTime = 7;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length + 0.5f, RandomLetra);
            isAnswering = true;
        }
        
    }

    private void OnDisable()
    {
        // Clearing the lock lets the next OnEnable play the intro again.
        isAnswering = false;
    }

    void Start()
    {
        
    }
    void Update()
    {
        if (Input.anyKeyDown && intentos <= 3 && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            // A held teclasdormidas key plays instruction 10 and returns before scoring, so no try
            // is used.
            foreach (var tecla in teclasdormidas)
            {
                if (Input.GetKey(tecla))
                {
                    audioLogic.audioSonando.Stop();
                    audioLogic.audioSonando = audioInstrucciones[10];
                    audioInstrucciones[10].Play();
                    tareas.Nueva(audioInstrucciones[10].clip.length, setAnswering);
                    return;
                }
            }
            // Mouse buttons, Tab and Return also raise anyKeyDown; returning here keeps them away
            // from getKeyPressed.
            if (Input.GetKey(KeyCode.Mouse0))
            {
                return;
            }
            else if (Input.GetKey(KeyCode.Mouse1))
            {
                return;
            }
            else if (Input.GetKey(KeyCode.Tab))
            {
                return;
            }
            else if (Input.GetKey(KeyCode.Return))
            {
                return;
            }

            getKeyPressed();

            // A correct press sets intentos to 0, so this queues the next round after waitTime + 1
            // seconds, e.g. 8 seconds with waitTime 7.
            if (intentos <= 0 && keyCorrecta == keyIDPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                tareas.Nueva(waitTime + 1f, RandomLetra);
            }

            // After the third miss intentos is 0, and the next round waits for the final-miss clip
            // now held in audioSonando.
            if (intentos <= 0 && keyCorrecta != keyIDPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                tareas.Nueva(audioLogic.audioSonando.clip.length, RandomLetra);
            }
        }
    }

    /// <summary>
    /// Scans the 27 letter keys for one that went down this frame, updates suggestions and row,
    /// then scores it. Returns the pressed index as a string, or an empty string when no letter key
    /// matched.
    /// </summary>
    public string getKeyPressed()
    {
        keyIDPressed = -1;
        string keyHolder = "";
        for (int i = 0; i <= 26; i++)
        {
            if (Input.GetKeyDown(letras[i]))
            {
                keyIDPressed = i;
                keyHolder = keyIDPressed.ToString();
                StringPressed = teclas[i].ToString();
                keyPressed = letras[i];
                cambioSugerencias();
                
                // Same banding as filacorrecta; e.g. index 14 gives row 2.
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
                    // Range with int bounds excludes the upper bound, so this picks congratulation
                    // clip 0, 1 or 2.
                    int felicitacion = UnityEngine.Random.Range(0, 3);
                    if (idioma.isESP == true)
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        audioInstrucciones[felicitacion].Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        
                        // keyString for index 19 in Spanish is "BackQuote", so the character shown
                        // is set to Ñ directly.
                        if (keyCorrecta == 19 && idioma.isESP == true)
                        {
                            currentCaracterPrincipal.text = "Ñ";
                        } 
                        if (keyCorrecta != 19)
                        {
                            currentCaracterPrincipal.text = keyString;
                        }
                        
                        tareas.Nueva(0, cambioSugerencias);
                        // Chain: clip 9 starts 2 s after the congratulation ends, and the letter
                        // sound 3.5 s after clip 9 ends; clips of 2 s and 3 s put clip 9 at 4 s
                        // and the letter at 8.5 s.
                        audioInstrucciones[9].PlayDelayed(audioInstrucciones[felicitacion].clip.length + 2);
                        HTletras.getsonidoLetra(keyString, randomPicker).PlayDelayed(audioInstrucciones[felicitacion].clip.length + audioInstrucciones[9].clip.length + 3.5f);
                        // The word appears at 2.5 s and the picture at 3.5 s.
                        tareas.Nueva(2.5f, cambioPalabra);
                        tareas.Nueva(3.5f, cambioImagen);
                    }
                    if (idioma.isESP == false)
                    {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.playingIntro = true;
                        audioLogic.audioSonando = AudioMain;
                        audioInstrucciones[felicitacion].Play();
                        currentCaracterPrincipal.gameObject.SetActive(true);
                        currentCaracterPrincipal.text = keyString;
                        tareas.Nueva(0, cambioSugerencias);
                        // In English the gaps are 1.5 s and 3 s instead.
                        audioInstrucciones[9].PlayDelayed(audioInstrucciones[felicitacion].clip.length + 1.5f);
                        HTletras.getsonidoLetra(keyString, randomPicker).PlayDelayed(audioInstrucciones[felicitacion].clip.length + audioInstrucciones[9].clip.length + 3);
                        tareas.Nueva(2.5f, cambioPalabra);
                        tareas.Nueva(3.5f, cambioImagen);
                    }
                    
                    // Zeroing intentos and returning early skips the decrement and the trailing
                    // setAnswering, so the lock stays on until RandomLetra clears it.
                    intentos = 0;

                    return keyHolder;
                }
                
                // Directional hints are given while more than one try is left.
                if (keyIDPressed != keyCorrecta && intentos != 1)
                {
                    if (filaPressed == filacorrecta)
                    {
                        // On the same row a lower target index means the key is to the left.
                        if (keyCorrecta < keyIDPressed && filaPressed == filacorrecta)
                        {
                            Debug.Log("mas a la izquierda");
                            audioLogic.audioSonando.Stop();
                            audioLogic.audioSonando = audioInstrucciones[4];
                            audioInstrucciones[4].Play();
                            isAnswering = true;
                            audioInstrucciones[5].PlayDelayed(audioInstrucciones[4].clip.length);
                        }
                        if (keyCorrecta > keyIDPressed && filaPressed == filacorrecta)
                        {
                            Debug.Log("mas a la derecha");
                            audioLogic.audioSonando.Stop();
                            audioLogic.audioSonando = audioInstrucciones[4];
                            audioInstrucciones[4].Play();
                            isAnswering = true;
                            audioInstrucciones[6].PlayDelayed(audioInstrucciones[4].clip.length);
                        }
                    }
                    // Row numbers grow downward, so a smaller target row means the key is higher
                    // up.
                    if (filacorrecta < filaPressed)
                    {
                        Debug.Log("mas arriba");
                        audioLogic.audioSonando.Stop();
                        audioLogic.audioSonando = audioInstrucciones[4];
                        audioInstrucciones[4].Play();
                        isAnswering = true;
                        audioInstrucciones[7].PlayDelayed(audioInstrucciones[4].clip.length);
                    }
                    if (filacorrecta > filaPressed)
                    {
                        audioLogic.audioSonando.Stop();
                        audioLogic.audioSonando = audioInstrucciones[4];
                        audioInstrucciones[4].Play();
                        isAnswering = true;
                        audioInstrucciones[8].PlayDelayed(audioInstrucciones[4].clip.length);
                        Debug.Log("mas abajo");
                    }
                }
                // On the last try a random final-miss clip, 11 or 12, plays, and input unlocks
                // when it ends.
                if (keyIDPressed != keyCorrecta && intentos == 1)
                {
                    audioLogic.audioSonando.Stop();
                    audioLogic.audioSonando = audioInstrucciones[UnityEngine.Random.Range(11, 13)];
                    audioLogic.audioSonando.Play();
                    isAnswering = true;
                    tareas.Nueva(audioLogic.audioSonando.clip.length, setAnswering);
                }

            }
                       
        }
        // Only a real letter press uses a try. Starting from 3, two hints leave 1; the third miss
        // plays a final clip and leaves 0, which Update turns into a new round.
        if (keyIDPressed != -1)
        {
            intentos--;
        }
        // Queued on every call, even when no letter key matched; it releases a hint's lock after
        // the lengths of clips 4 and 2 combined.
        tareas.Nueva(audioInstrucciones[4].clip.length + audioInstrucciones[2].clip.length, setAnswering);
        return keyHolder;
    }


    /// <summary>
    /// Starts a round by unlocking input, clearing the last round's audio and visuals, picking the
    /// target, speaking its word and resetting tries and row.
    /// </summary>
    void RandomLetra()
    {
        isAnswering = false;
        desactivador();
        keyCorrecta = UnityEngine.Random.Range(0, 27);
        
        // In Spanish index 19 is named "BackQuote". In English a pick of 19 becomes 4, so the
        // target is then named by teclas[4].
        if (keyCorrecta == 19 && idioma.isESP == true)
        {
            keyString = "BackQuote";
        }
        if (keyCorrecta == 19 && idioma.isESP == false)
        {
            keyCorrecta = 4;
        }
        if (keyCorrecta != 19)
        {
            keyString = teclas[keyCorrecta].ToString();
        }
       
        
        playAudioPalabra();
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
    /// Shows the target word's picture; queued 3.5 s after a correct press.
    /// </summary>
    void cambioImagen()
    {
        Debug.Log("cambiando Imagen");
        currentImage.gameObject.SetActive(true);
        Sprite nextImage = HTletras.getImg(keyString, randomPicker);
        currentImage.GetComponent<Image>().sprite = nextImage;
        Debug.Log(HTletras.getPalabra(keyString, randomPicker));

    }
    /// <summary>
    /// Shows the target word; queued 2.5 s after a correct press.
    /// </summary>
    void cambioPalabra()
    {
        currentText.gameObject.SetActive(true);
        currentText.text = HTletras.getPalabra(keyString, randomPicker);
        Debug.Log("Cambiando Palabra");
    }
    /// <summary>
    /// Text comes from the pressed key (StringPressed), not the target.
    /// </summary>
    void cambioSugerencias()
    {
        Sugerencias.gameObject.SetActive(true);
        Sugerencias.text = HTletras.getSugerencia(StringPressed, randomPicker);
        Debug.Log("Cambiando Palabra");
    }
    /// <summary>
    /// Routes the audio channel to AudioMain and plays the target letter's sound at once.
    /// </summary>
    void playSonidoLetra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = AudioMain;
        HTletras.getsonidoLetra(keyString, randomPicker).Play();
        Debug.Log("Playing letra");
    }
    /// <summary>
    /// Stops whatever audioSonando holds and plays the target's word audio; RandomLetra calls it
    /// right after keyString is set.
    /// </summary>
    public void playAudioPalabra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = AudioMain;
        HTletras.getAudioPalabra(keyString, randomPicker).Play();
        Debug.Log("Playing Sonido");
    }
    /// <summary>
    /// Resets between rounds. Turning AudioMain's object off and on stops its playback, the
    /// HTletras length fields are zeroed, and every answer element is hidden.
    /// </summary>
    void desactivador()
    {
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        HTletras.lenghtLetra = 0f;
        HTletras.lengthAudioPalabra = 0f;
        HTletras.lengthSFX = 0f;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Sugerencias.text = "";
        Debug.Log("Desactivando");
    }
    /// <summary>
    /// Clears the input lock; handed to tareas.Nueva as the callback that ends spoken intros and
    /// feedback.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }
}
