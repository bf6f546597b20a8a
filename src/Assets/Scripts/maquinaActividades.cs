/*
 * Lights one of seven boxes per key press: F, D, S, J, K and L select points 1 to 6, and Space
 * selects point 7. Each press sets currentPunto, gives that box its "on" sprite and every other
 * box its "off" sprite, and plays the point's clip at half volume. Input is ignored while
 * isAnswering is set or the credits or help screen is open. The Image alias selects the
 * UnityEngine.UI type, because UnityEngine.UIElements, imported here too, also declares an Image.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UIElements;
using Image = UnityEngine.UI.Image;

public class maquinaActividades : MonoBehaviour
{
    /// <summary>
    /// Only the open flags of these two screens are read, to block input.
    /// </summary>
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;
    [Header("Elementos Actividad")]
    public Image imagenElemento;
    public TMP_Text caracterNombre;
    public TMP_Text caracterPrincipal;

    [Header("Audios Puntos")]
    public CanalAudioActividades audioLogic;
    /// <summary>
    /// Uses PlayOneShot, so clips from quick successive presses overlap instead of cutting each
    /// other off.
    /// </summary>
    public AudioSource audioSourceMain;
    /// <summary>
    /// Index is the point number minus 1, so it needs at least 7 clips.
    /// </summary>
    public AudioClip[] audiosPuntos;

    /// <summary>
    /// Index is the point number minus 1: 0 to 5 for boton1 to boton6 and 6 for botonEspacio. Both
    /// sprite arrays need 7 entries.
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
    public Image botonEspacio;

    /// <summary>
    /// 1 to 6 for the letter keys and 7 for Space; it keeps the last point selected.
    /// </summary>
    public int currentPunto;
    public TMP_Text Sugerencias;
    /// <summary>
    /// Blocks every key while true; this class only ever clears it, through setAnswering.
    /// </summary>
    public bool isAnswering;

    // Update is called once per frame
    void Update()
    {
        // The key blocks are independent ifs. If several keys go down in one frame, each block
        // runs and all their clips play, but the sprites and currentPunto come from the last one.
        // Example: F and J together leave currentPunto 4 with only boton4 lit.
        if (Input.GetKeyDown(KeyCode.F) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta)
        {
            currentPunto = 1;
            // Stops the activity channel's current clip so it does not play under the point sound.
            audioLogic.audioSonando.Stop();
            boton1.GetComponent<Image>().sprite = spritesON[0];
            boton2.GetComponent<Image>().sprite = spriteOff[1];
            boton3.GetComponent<Image>().sprite = spriteOff[2];
            boton4.GetComponent<Image>().sprite = spriteOff[3];
            boton5.GetComponent<Image>().sprite = spriteOff[4];
            boton6.GetComponent<Image>().sprite = spriteOff[5];
            botonEspacio.GetComponent<Image>().sprite = spriteOff[6];
            // A volume scale of 0.5 plays the clip at half the source volume.
            audioSourceMain.PlayOneShot(audiosPuntos[0],0.5f);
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
            audioSourceMain.PlayOneShot(audiosPuntos[1], 0.5f);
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
            audioSourceMain.PlayOneShot(audiosPuntos[2], 0.5f);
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
            audioSourceMain.PlayOneShot(audiosPuntos[3], 0.5f);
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
            audioSourceMain.PlayOneShot(audiosPuntos[4], 0.5f);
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
            audioSourceMain.PlayOneShot(audiosPuntos[5], 0.5f);
        }

        // Space maps to point 7 and the seventh box, botonEspacio.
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
            audioSourceMain.PlayOneShot(audiosPuntos[6], 0.5f);
        }


    }

    /// <summary>
    /// Clears the lock. Its parameterless signature fits tareas.Nueva, so it can be queued as a
    /// delayed callback.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = false;
    }
}
