/*
 * Plays a spoken description of an activity, in Spanish or English, when the pointer enters a
 * submenu entry. On each pointer-enter event the handler picks a branch by this GameObject's tag
 * and then by Lang_Selector.isESP. It stops whatever AudioSource the shared AudioLogic holds in
 * currentAudio, sets that component's isPlaying, starts the matching hover clip and stores that
 * clip back as currentAudio. Because AudioLogic keeps that reference, the clip started here is the
 * one its Update later plays or stops when toggleChange is raised, and the next hover stops it in
 * turn. All twenty tag blocks run the same steps and differ only in their log message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

/// <summary>
/// The component reacts only through OnPointerEnter. The GameObject's tag selects the branch, and a
/// tag outside the twenty listed gives no sound and no log.
/// </summary>
public class AudioHoversubMenu : MonoBehaviour, IPointerEnterHandler
{
    public Button buttonHovering;
    /// <summary>
    /// Clip played on hover when Idioma.isESP is true; once started it replaces
    /// audioPlaying.currentAudio.
    /// </summary>
    public AudioSource hoverActivityESP;
    /// <summary>
    /// Clip played on hover when Idioma.isESP is false; like the Spanish clip, it becomes
    /// audioPlaying.currentAudio.
    /// </summary>
    public AudioSource hoverActivityENG;
    /// <summary>
    /// Read again on every hover, so the language in effect at the moment the pointer enters
    /// decides which clip plays.
    /// </summary>
    public Lang_Selector Idioma;
    /// <summary>
    /// Shared playback state whose currentAudio is stopped and then replaced here. AudioLogic.Start
    /// fills it with its own AudioSource, and if it is still null at the first hover, the Stop call
    /// throws a NullReferenceException.
    /// </summary>
    public AudioLogic audioPlaying;

    private void Start()
    {
        buttonHovering.GetComponent<Button>();
    }

    private void Update()
    {

    }

    /// <summary>
    /// Explicit interface implementation, so the EventSystem reaches it through
    /// IPointerEnterHandler and it is not a public method on the component. A GameObject carries
    /// one tag, so at most one of the twenty blocks below matches per event, though every test is
    /// still evaluated.
    /// </summary>
    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        // Activity 1. Within each tag block the two language tests are complementary, so exactly
        // one clip plays per hover.
        if (this.CompareTag("TePresentoSonidos")) {
            if (Idioma.isESP)
            {
                // Stopping the old clip first keeps two narrations from overlapping. It must
                // happen before currentAudio is overwritten, because afterwards AudioLogic no
                // longer holds a reference to the old clip.
                audioPlaying.currentAudio.Stop();
                // Keeps AudioLogic's flag matching the sound now playing, so when toggleChange is
                // next raised with this value, its Update calls Play on the clip stored below.
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                // Storing the hover clip makes it the one the next hover stops and the one
                // AudioLogic.Update acts on.
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 1");
            }
            // English branch: the same steps with hoverActivityENG, and the log wording switches
            // to English.
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 1");
            }            
        }
        // Tag ComosuenaLT, logged as activity 2; it runs the same stop, flag, play and store
        // sequence as the first block.
        if (this.CompareTag("ComosuenaLT"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 2");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 2");
            }
        }
        // Tag ComoEmpieza, logged as activity 3; it plays the same two clips as every other block.
        if (this.CompareTag("ComoEmpieza"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 3");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 3");
            }
        }
        // Tag TePresentoNombres, logged as activity 4; the steps are identical apart from the
        // number in the log.
        if (this.CompareTag("TePresentoNombres"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 4");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 4");
            }
        }
        // Tag LetrasEscondidasLT, logged as activity 5, with the same language choice and clip
        // swap.
        if (this.CompareTag("LetrasEscondidasLT"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 5");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 5");
            }
        }
        // Tag ObjetosEscondidosLT, logged as activity 6; the previous clip is stopped before the
        // new one is stored.
        if (this.CompareTag("ObjetosEscondidosLT"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 6");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 6");
            }
        }
        // Tag TePresentoNumeros, logged as activity 7; the steps are unchanged.
        if (this.CompareTag("TePresentoNumeros"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 7");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 7");
            }
        }
        // Tag NumerosEscondidos, logged as activity 8; it uses the same hover clips as the other
        // tags.
        if (this.CompareTag("NumerosEscondidos"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 8");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 8");
            }
        }
        // Tag ExploracionCajetin, logged as activity 9; it runs the same four steps.
        if (this.CompareTag("ExploracionCajetin"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 9");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 9");
            }
        }
        // Tag PuntosEscondidos, logged as activity 10; only the log number differs.
        if (this.CompareTag("PuntosEscondidos"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 10");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 10");
            }
        }
        // Tag FormemosLetrasBr, logged as activity 11; it runs the same sequence.
        if (this.CompareTag("FormemosLetrasBr"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 11");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 11");
            }
        }
        // Tag LetrasEscondidasBr, logged as activity 12; the language test picks the clip as
        // above.
        if (this.CompareTag("LetrasEscondidasBr"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 12");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 12");
            }
        }
        // Tag TePresentoNumerosBr, logged as activity 13; the steps are identical.
        if (this.CompareTag("TePresentoNumerosBr"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 13");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 13");
            }
        }
        // Tag NumerosEscondidosBr, logged as activity 14; it also stops and replaces currentAudio.
        if (this.CompareTag("NumerosEscondidosBr"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 14");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 14");
            }
        }
        // Tag ExploracionMaquina, logged as activity 15; it runs the same steps.
        if (this.CompareTag("ExploracionMaquina"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 15");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 15");
            }
        }
        // Tag PuntosEscondidosPK, logged as activity 16; only the log text changes.
        if (this.CompareTag("PuntosEscondidosPK"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 16");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 16");
            }
        }
        // Tag FormemosLetrasPK, logged as activity 17; it runs the same sequence.
        if (this.CompareTag("FormemosLetrasPK"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 17");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 17");
            }
        }
        // Tag LetrasEscondidasPK, logged as activity 18; the steps are identical.
        if (this.CompareTag("LetrasEscondidasPK"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 18");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 18");
            }
        }
        // Tag TePresentoNumerosPK, logged as activity 19; it plays the same two clips.
        if (this.CompareTag("TePresentoNumerosPK"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 19");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 19");
            }
        }
        // Tag NumerosEscondidosPK, logged as activity 20, the last block; a tag matching none of
        // these leaves currentAudio untouched.
        if (this.CompareTag("NumerosEscondidosPK"))
        {
            if (Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityESP.Play();
                audioPlaying.currentAudio = hoverActivityESP;
                Debug.Log("Over actividad 20");
            }
            if (!Idioma.isESP)
            {
                audioPlaying.currentAudio.Stop();
                audioPlaying.isPlaying = true;
                hoverActivityENG.Play();
                audioPlaying.currentAudio = hoverActivityENG;
                Debug.Log("Over Activity 20");
            }
        }
    }


}
