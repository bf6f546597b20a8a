/*
 * Presents a letter for each key pressed. The letter is shown, and one of four variants, chosen at
 * random, supplies its sound, hint text, picture, word, sound effect and spoken word, each looked
 * up in HTletras by key name and variant index. Every step is queued on the shared tareas
 * scheduler with delays built from clip lengths. isAnswering blocks new presses until the final
 * queued setAnswering clears it. Keys in teclasdormidas, and BackQuote outside Spanish, play
 * instruction 0 instead.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class _actividadTePresentoSonidosLT : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    public AudioSource audioMain;
    public CanalAudioActividades audioLogic;
    public AuLogic_IntroActividades logicIntro;
    public ActivitySelector introActividad;
    public Lang_Selector idioma;
    public tasManager_ShowWait taskManager;
    
    
    /// <summary>
    /// KeyCode name of the last accepted key, such as "A" or "BackQuote"; it is the lookup key for
    /// every HTletras getter.
    /// </summary>
    public string keyPressed;
    public int teclaIDIMG;
    public float updateLSFX = 0f;
    public bool isAnswering = false;
    public HashtableLetras HTletras;
    
    [Header("Audios Instrucciones")]
    public AudioSource[] Instrucciones;
    
    /// <summary>
    /// Variant from 0 to 3, drawn once per press and passed with keyPressed to every HTletras
    /// getter, so all assets of one press come from the same variant.
    /// </summary>
    public int randomPicker;
    
    [Header("Elementos Actividad")]
    public Image imagenActividad;
    public TMP_Text palabraActividad;
    public TMP_Text caracterActividad;
    public TMP_Text Sugerencias;
    

    [Header("Teclas")]
    public KeyCode[] teclas;

    public string[] letras;

    /// <summary>
    /// Keys listed here get the instruction reply instead of a letter; they are checked before
    /// teclas on every frame.
    /// </summary>
    public KeyCode[] teclasdormidas;

    private void OnEnable()
    {
        //Empezar audio
        tareas.listaTareas.Clear();
        Sugerencias.text = "";
        desactivador();
        // Input stays locked through the intro and is released when the clip ends, through
        // setAnswering.
        if(idioma.isESP==true && isAnswering==false && creditos.CreditosAbierto==false && ayuda.ayudaAbierta==false)
        {
            isAnswering = true;
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
        }

        if (!idioma.isESP && isAnswering==false && creditos.CreditosAbierto==false && ayuda.ayudaAbierta==false)
        {
            isAnswering = true;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
        }
    }

    private void OnDisable()
    {
        isAnswering = false;
    }

    void Start()
    {
        
    }

    void Update()
    {
        // This uses GetKey, so holding such a key triggers the reply again once the instruction
        // finishes and input unlocks.
        foreach (var sleepingkey in teclasdormidas)
        {
            if (Input.GetKey(sleepingkey) && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                isAnswering = true;
                desactivador();
                // Clearing the queue drops any pending letter steps so they cannot play over the
                // instruction.
                tareas.listaTareas.Clear();
                audioLogic.audioSonando.Stop();
                audioLogic.audioSonando = Instrucciones[0];
                Instrucciones[0].Play();
                tareas.Nueva(Instrucciones[0].clip.length + 0.5f,setAnswering);
                return;
            }
            
        }
        // Mouse clicks also set anyKeyDown, so they are dropped here.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            return;
        }
        if (Input.GetKeyDown(KeyCode.Mouse1))
        {
            return;
        }
        if (Input.anyKeyDown && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            foreach (var key in teclas)
            {
                // KeyCode.ToString gives the enum name, which is both the displayed text and the
                // HTletras key.
                string character = key.ToString();
                if (Input.GetKey(key))
                {
                    isAnswering = true;
                    //Cambio Texto por caracter presionado en el teclado
                    desactivador();
                    // The int overload of Random.Range excludes its upper bound, giving a value
                    // from 0 to 3.
                    randomPicker = UnityEngine.Random.Range(0, 4);
                    Debug.Log(randomPicker);
                    caracterActividad.gameObject.SetActive(true);
                    Sugerencias.gameObject.SetActive(true);
                    caracterActividad.text = character;
                    keyPressed = character;
                    //Exeption for the Ñ letter
                    if (character == "BackQuote" && idioma.isESP)
                    {
                        // Only the displayed text changes to Ñ; the lookups still use "BackQuote".
                        caracterActividad.text = "Ñ";
                        tareas.Nueva(0, playSonidoLetra);
                        tareas.Nueva(0, cambioSugerencias);
                        tareas.Nueva(HTletras.lenghtLetra + 0.8f, cambioImagen);
                        tareas.Nueva(HTletras.lenghtLetra + 1f, cambioPalabra);
                        tareas.Nueva(HTletras.getsonidoLetra(keyPressed, randomPicker).clip.length + 0.5f, playSFX);
                        tareas.Nueva(
                            HTletras.getsonidoLetra(keyPressed, randomPicker).clip.length +
                            HTletras.getaudioSFX(keyPressed, randomPicker).clip.length,
                            playAudioPalabra);

                        tareas.Nueva(
                            (HTletras.getsonidoLetra(keyPressed, randomPicker).clip.length +
                             HTletras.getaudioSFX(keyPressed, randomPicker).clip.length) + 0.5f, setAnswering);
                    }

                    else if (character == "BackQuote" && idioma.isESP==false)
                    {
                        // With Spanish off, BackQuote gets the same instruction reply as the keys
                        // in teclasdormidas.
                        caracterActividad.text = "";
                        isAnswering = true;
                        desactivador();
                        tareas.listaTareas.Clear();
                        audioLogic.audioSonando.Stop();
                        audioLogic.audioSonando = Instrucciones[0];
                        Instrucciones[0].Play();
                        tareas.Nueva(Instrucciones[0].clip.length + 0.5f,setAnswering);
                    }
                    else
                    {
                        // Timeline from the press: letter sound and hint at 0 s, then picture and
                        // word at HTletras.lenghtLetra plus 0.8 s and plus 1 s. The effect plays
                        // 0.5 s after the letter sound, the spoken word when the effect ends, and
                        // the unlock 0.5 s later. A 1.2 s letter and a 2 s effect give 1.7, 3.2
                        // and 3.7 s.
                        tareas.Nueva(0, playSonidoLetra);
                        tareas.Nueva(0, cambioSugerencias);
                        tareas.Nueva(HTletras.lenghtLetra + 0.8f, cambioImagen);
                        tareas.Nueva(HTletras.lenghtLetra + 1f, cambioPalabra);
                        tareas.Nueva(HTletras.getsonidoLetra(keyPressed, randomPicker).clip.length + 0.5f, playSFX);
                        tareas.Nueva(
                            HTletras.getsonidoLetra(keyPressed, randomPicker).clip.length +
                            HTletras.getaudioSFX(keyPressed, randomPicker).clip.length,
                            playAudioPalabra);

                        tareas.Nueva(
                            (HTletras.getsonidoLetra(keyPressed, randomPicker).clip.length +
                             HTletras.getaudioSFX(keyPressed, randomPicker).clip.length) + 0.5f, setAnswering);
                    }
                    

                    Debug.Log("Pressing " + character);
                }
            }
        }
    }

    /// <summary>
    /// Reads keyPressed and randomPicker when it runs, which is safe because input stays locked
    /// until the sequence ends.
    /// </summary>
    void cambioImagen()
    {
        Debug.Log("cambiando Imagen");
        imagenActividad.gameObject.SetActive(true);
        Sprite nextImage = HTletras.getImg(keyPressed, randomPicker);
        imagenActividad.GetComponent<Image>().sprite = nextImage;
        Debug.Log(HTletras.getPalabra(keyPressed, randomPicker));
    }

    void cambioPalabra()
    {
        palabraActividad.gameObject.SetActive(true);
        palabraActividad.text = HTletras.getPalabra(keyPressed, randomPicker);
        Debug.Log("Cambiando Palabra");
    }

    void cambioSugerencias()
    {
        Sugerencias.gameObject.SetActive(true);
        Sugerencias.text = HTletras.getSugerencia(keyPressed, randomPicker);
        Debug.Log("Cambiando Palabra");
    }

    /// <summary>
    /// Each play helper stops the tracked source and then registers its own clip there, so the next
    /// helper or desactivador can stop it.
    /// </summary>
    void playSonidoLetra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getsonidoLetra(keyPressed, randomPicker);
        HTletras.getsonidoLetra(keyPressed, randomPicker).Play();
        Debug.Log("Playing letra");
    }

    void playSFX()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getaudioSFX(keyPressed, randomPicker);
        HTletras.getaudioSFX(keyPressed, randomPicker).Play();
        Debug.Log("Playing SFX");
    }

    void playAudioPalabra()
    {
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = true;
        audioLogic.audioSonando = HTletras.getAudioPalabra(keyPressed, randomPicker);
        HTletras.getAudioPalabra(keyPressed, randomPicker).Play();
        Debug.Log("Playing Sonido");
    }
    
    /// <summary>
    /// Clears audio and screen before each letter: it stops audioMain and the tracked source,
    /// zeroes the cached lengths in HTletras, and hides the character, picture, word and hint.
    /// </summary>
    void desactivador()
    {
        audioMain.Stop();
        audioMain.gameObject.SetActive(false);
        audioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        HTletras.lenghtLetra = 0;
        HTletras.lengthAudioPalabra = 0;
        HTletras.lengthSFX = 0;
        caracterActividad.gameObject.SetActive(false);
        imagenActividad.gameObject.SetActive(false);
        palabraActividad.gameObject.SetActive(false);
        Sugerencias.gameObject.SetActive(false);
        Sugerencias.text = "";
        Debug.Log("Desactivando");
    }
    
    /// <summary>
    /// Despite its name it clears isAnswering, which reopens input; it is the callback queued after
    /// every sequence.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }
    
}
