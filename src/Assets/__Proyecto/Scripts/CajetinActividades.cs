/*
 * Lights one of six dots when its key is pressed: U, J and M select dots 1 to 3, and I, K and
 * Comma select dots 4 to 6. Each branch stops the activity's current audio, records the dot in
 * currentPunto, gives that dot its spritesON image and the other five their spriteOff images, and
 * plays the dot's clip once at half volume. Presses are ignored while isAnswering is set or the
 * credits or help screen is open.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cajetinActividades : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    [Header("Audios Puntos")]
    public AudioSource audioSourceMain;
    public CanalAudioActividades audioLogic;
    /// <summary>
    /// Indexed by dot number minus one, as are spritesON and spriteOff, so each needs six entries.
    /// </summary>
    public AudioClip[] audiosPuntos;
    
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
    
    [Header("Elementos Actividad")]
    public Image imagenElemento;
    public TMP_Text caracterNombre;
    public TMP_Text caracterPrincipal;
    
    /// <summary>
    /// Number of the last selected dot, from 1 to 6 after the first press.
    /// </summary>
    public int currentPunto;
    public TMP_Text Sugerencias;
    
    /// <summary>
    /// Dot keys are ignored while this is set; setAnswering clears it.
    /// </summary>
    public bool isAnswering;

    void Start()
    {
        
    }

    void Update()
    {
        // The branches are independent ifs. If several dot keys go down in one frame, each one
        // runs, and the last in order (Comma) decides currentPunto and which dot is lit.
        if (Input.GetKeyDown(KeyCode.U) && isAnswering==false  && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            audioLogic.audioSonando.Stop();
            currentPunto = 1;
            // Every dot is rewritten, so exactly one is shown as on after any press.
            boton1.GetComponent<Image>().sprite = spritesON[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            // PlayOneShot lets rapid presses overlap instead of cutting each other off, and 0.5
            // scales the volume.
            audioSourceMain.PlayOneShot(audiosPuntos[0],0.5f);
        }
        if (Input.GetKeyDown(KeyCode.J) && isAnswering==false  && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            audioLogic.audioSonando.Stop();
            currentPunto = 2;
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spritesON[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            audioSourceMain.PlayOneShot(audiosPuntos[1],0.5f);
        }
        if (Input.GetKeyDown(KeyCode.M) && isAnswering==false  && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            currentPunto = 3;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spritesON[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            audioSourceMain.PlayOneShot(audiosPuntos[2],0.5f);
        }
        if (Input.GetKeyDown(KeyCode.I) && isAnswering==false  && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            audioLogic.audioSonando.Stop();
            currentPunto = 4;
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spritesON[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            audioSourceMain.PlayOneShot(audiosPuntos[3],0.5f);
        }
        if (Input.GetKeyDown(KeyCode.K) && isAnswering==false  && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            currentPunto = 5;
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spritesON[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            audioSourceMain.PlayOneShot(audiosPuntos[4],0.5f);
        }
        if (Input.GetKeyDown(KeyCode.Comma) && isAnswering==false  && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spriteOff[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spritesON[5];
            currentPunto = 6;
            audioSourceMain.PlayOneShot(audiosPuntos[5],0.5f);
        }
    }
    /// <summary>
    /// Clears isAnswering so dot keys work again; it takes no arguments, so it can be queued as a
    /// callback.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }
    
}
