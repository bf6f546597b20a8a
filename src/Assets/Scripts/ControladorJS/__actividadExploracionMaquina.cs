/*
 * Drives a seven-point keyboard exploration screen where keys F, D, S, J, K, L and Space each
 * light one button image, play that point's clip and record the point in currentPunto. On enable
 * it clears the tareas queue, resets the display and plays the Spanish or English intro under the
 * isAnswering lock. setAnswering clears that lock once it is called back through tareas.Nueva.
 * Keys in teclasDormidas turn all seven buttons off and replay the first instruction source
 * without taking the lock. Every key is ignored while the credits or help overlay is open or a
 * clip holds the lock.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class _actividadExploracionMaquina : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    public CanalAudioActividades audioLogic;

    /// <summary>
    /// Input lock shared by the intro and all point keys; only setAnswering and OnDisable clear it.
    /// </summary>
    public bool isAnswering;

    public Lang_Selector idioma;
    public ActivitySelector introActividad;
    /// <summary>
    /// Keys that only reset the buttons and replay instrucciones[0]; a key also mapped to a point
    /// is handled by its point branch, whose lock makes this loop skip it in that frame.
    /// </summary>
    public KeyCode[] teclasDormidas;

    [Header("Elementos Actividad")]
    public Image imagenElemento;
    public TMP_Text caracterNombre, caracterPrincipal;

    [Header("Audios Puntos")]
    public AudioSource[] instrucciones;

    public AudioSource audioSourceMain;
    public AudioClip[] audiosPuntos;

    /// <summary>
    /// Indexed by point minus one, so each array needs at least seven entries, with index 6
    /// belonging to botonEspacio.
    /// </summary>
    [Header("Sprites Cajetin")]
    public Sprite[] spritesON;
    public Sprite[] spriteOff;

    [Header("Partes Cajetin")]
    public Image boton1;
    public Image boton2;
    public Image boton3;
    public Image boton4;
    public Image boton5;
    public Image boton6;
    /// <summary>
    /// Seventh button, lit by Space as point 7.
    /// </summary>
    public Image botonEspacio;

    /// <summary>
    /// Last point chosen, from 1 to 7; only the point keys write it.
    /// </summary>
    public int currentPunto;
    public TMP_Text Sugerencias;

    /// <summary>
    /// The queue is cleared before the intro is registered, so a setAnswering left pending from an
    /// earlier activation cannot release the lock during the new intro.
    /// </summary>
    private void OnEnable()
    {
        Sugerencias.gameObject.SetActive(true);

        tareas.listaTareas.Clear();
        Sugerencias.text = "";

        desactivador();

        if (idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            isAnswering = true;
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
        }
        // Skipped when the Spanish branch has already taken the lock, so only one intro plays per
        // enable.
        if (!idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            isAnswering = true;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
        }
    }

    /// <summary>
    /// Resets the lock so the next OnEnable can start its intro; the task that would have cleared
    /// it is dropped when the queue is cleared on enable.
    /// </summary>
    private void OnDisable()
    {
        isAnswering = false;
    }

    void Start()
    {
        // Sets the same activation as OnEnable, which already runs before Start on the first
        // enable.
        Sugerencias.gameObject.SetActive(true);
    }

    /// <summary>
    /// The seven point branches share one pattern: stop the channel's current source, light the
    /// chosen button and turn the other six off, play the point clip at half volume, then lock.
    /// Because each branch sets isAnswering, later branches fail their check, so only the first
    /// matching key in the order F, D, S, J, K, L, Space is handled per frame. For example,
    /// pressing S and K together gives currentPunto 3 and plays audiosPuntos[2].
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 1;
            // Stops the source the shared channel currently tracks, which after a dormant key is
            // instrucciones[0], before the point clip starts.
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spritesON[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

            audioSourceMain.PlayOneShot(audiosPuntos[0], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }
        if (Input.GetKeyDown(KeyCode.D) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 2;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spritesON[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

            audioSourceMain.PlayOneShot(audiosPuntos[1], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }
        if (Input.GetKeyDown(KeyCode.S) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 3;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spritesON[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

            audioSourceMain.PlayOneShot(audiosPuntos[2], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }
        if (Input.GetKeyDown(KeyCode.J) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 4;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spritesON[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

            audioSourceMain.PlayOneShot(audiosPuntos[3], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }
        if (Input.GetKeyDown(KeyCode.K) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 5;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spritesON[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

            audioSourceMain.PlayOneShot(audiosPuntos[4], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }
        if (Input.GetKeyDown(KeyCode.L) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 6;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spritesON[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

            audioSourceMain.PlayOneShot(audiosPuntos[5], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }
        // Space is point 7 and the only branch that lights botonEspacio, using spritesON[6] and
        // audiosPuntos[6].
        if (Input.GetKeyDown(KeyCode.Space) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 7;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spritesON[6];

            audioSourceMain.PlayOneShot(audiosPuntos[6], .5f);

            isAnswering = true;
            tareas.Nueva(.5f, setAnswering);
        }

        // Runs after the point branches in the same frame, so a dormant key pressed together with
        // a point key is ignored by the lock. A dormant key alone changes neither currentPunto nor
        // isAnswering.
        foreach (KeyCode tecla in teclasDormidas)
        {
            if (Input.GetKeyDown(tecla) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
            {
                boton1.GetComponent<Image>().sprite = spriteOff[0];
                boton2.GetComponent<Image>().sprite = spriteOff[1];
                boton3.GetComponent<Image>().sprite = spriteOff[2];
                boton4.GetComponent<Image>().sprite = spriteOff[3];
                boton5.GetComponent<Image>().sprite = spriteOff[4];
                boton6.GetComponent<Image>().sprite = spriteOff[5];
                botonEspacio.GetComponent<Image>().sprite = spriteOff[6];

                // Registering the instruction as the channel's current source is what lets the
                // next point key or desactivador stop it.
                audioLogic.audioSonando = instrucciones[0];
                instrucciones[0].Play();
            }
        }
    }

    /// <summary>
    /// Resets the six numbered buttons to their off sprites, stops both audio paths, clears the
    /// intro flag and hides the element image and both texts. botonEspacio is not changed here.
    /// </summary>
    void desactivador()
    {
        boton1.GetComponent<Image>().sprite = spriteOff[0];
        boton2.GetComponent<Image>().sprite = spriteOff[1];
        boton3.GetComponent<Image>().sprite = spriteOff[2];
        boton4.GetComponent<Image>().sprite = spriteOff[3];
        boton5.GetComponent<Image>().sprite = spriteOff[4];
        boton6.GetComponent<Image>().sprite = spriteOff[5];

        audioSourceMain.Stop();

        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;

        imagenElemento.gameObject.SetActive(false);
        caracterNombre.gameObject.SetActive(false);
        caracterPrincipal.gameObject.SetActive(false);
    }

    /// <summary>
    /// Passed to tareas.Nueva by the intro and every point key; it only clears isAnswering and does
    /// not change the button sprites or audio.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }

}
