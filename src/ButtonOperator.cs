/*
 * Plays a language-specific hover sound when the pointer enters an object tagged Letras, Numeros,
 * Braille or Perkins, then closes the Letras, Numeros and Perkins dropdowns. Playback goes through
 * the shared AudioLogic: the source it last recorded as current is stopped, and the Spanish or
 * English source chosen by Idioma.isESP is played and recorded in its place, so one AudioLogic
 * instance carries a single hover sound at a time.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButtonOperator : MonoBehaviour, IPointerEnterHandler
{
    public Button buttonHovering;
    /// <summary>
    /// hoverBtnESP is played when Idioma.isESP is true and hoverBtnENG when it is false.
    /// </summary>
    public AudioSource hoverBtnESP;
    public AudioSource hoverBtnENG;
    public Lang_Selector Idioma;
    public AudioLogic audioPlaying;

    /// <summary>
    /// All three are forced closed on every pointer entry, whatever the tag; there is no Braille
    /// dropdown among them.
    /// </summary>
    public Dropdown_UILetras scriptDDLetras;
    public Dropdown_UILetras scriptDDNumeros;
    public Dropdown_UILetras scriptDDPerkins;

    // Start is called before the first frame update
    void Start()
    {
        buttonHovering.GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        // The four tag blocks behave the same apart from the log text; an object with none of
        // these tags plays nothing but still closes the dropdowns below.
        if (CompareTag("Letras"))
        {
            if (Idioma.isESP == true)
            { 
                // Stop the previous sound first, then store this source as currentAudio so the
                // next hover, on any button sharing this AudioLogic, stops it in turn.
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnESP.Play();
                audioPlaying.currentAudio = hoverBtnESP;
                Debug.Log("Over Letras");
            }

            // This is a separate if rather than an else, but isESP does not change in between, so
            // exactly one of the two branches runs.
            if (Idioma.isESP == false)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnENG.Play();
                audioPlaying.currentAudio = hoverBtnENG;
                Debug.Log("Over Letters");
            }
        }

        if (CompareTag("Numeros"))
        {
            if (Idioma.isESP == true)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnESP.Play();
                audioPlaying.currentAudio = hoverBtnESP;
                Debug.Log("Over Numeros");
            }

            if (Idioma.isESP == false)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnENG.Play();
                audioPlaying.currentAudio = hoverBtnENG;
                Debug.Log("Over Numbers");
            }
        }

        if (CompareTag("Braille"))
        {
            if (Idioma.isESP == true)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnESP.Play();
                audioPlaying.currentAudio = hoverBtnESP;
                Debug.Log("Over Braille");
            }

            if(Idioma.isESP == false)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnENG.Play();
                audioPlaying.currentAudio = hoverBtnENG;
                Debug.Log("Over Braille ENG");
            }
        }

        if (CompareTag("Perkins"))
        {
            if (Idioma.isESP == true)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnESP.Play();
                audioPlaying.currentAudio = hoverBtnESP;
                Debug.Log("Over Perkins");
            }

            if (Idioma.isESP == false)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverBtnENG.Play();
                audioPlaying.currentAudio = hoverBtnENG;
                Debug.Log("Over Perkins ENG");
            }
        }

        // Dropdown_UILetras.Update then eases each container's scale back to 0 over the next
        // frames.
        scriptDDLetras.isOpen = false;
        scriptDDNumeros.isOpen = false;
        scriptDDPerkins.isOpen = false;
    }
}
