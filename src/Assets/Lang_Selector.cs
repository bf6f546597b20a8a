/*
 * Switches the menu between Spanish and English and restarts the current activity's intro in the
 * chosen language. Lang_Selector keeps one language flag, isESP. Awake sets it to true, and Update
 * applies the matching label set every frame, so the texts, two font sizes and the active numbers
 * holder always follow the flag. A click on either language button runs three listeners in a fixed
 * order: first the ChangeLang method for that button, then StopAudios, then ReplayIntro.
 * StopAudios clears the shared task list, stops both audio logics and disables all 28 activity
 * scripts, and ReplayIntro enables only the script for WorldSelection.ActividadActual in the new
 * language and plays its intro clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Plain data holder. It is marked serializable so that JsonUtility can fill its public fields
/// name, numbers and letters.
/// </summary>
[System.Serializable]
public class keyboard
{
    public string name;
    public string[] numbers;
    public List<string> letters;
    /// <summary>
    /// JsonUtility matches JSON keys to these public fields by name. A key missing from the JSON
    /// leaves its field at the default value.
    /// </summary>
    public static keyboard CreateFromJSON(string jsonString)
    {
        return JsonUtility.FromJson<keyboard>(jsonString);
    }
}

/// <summary>
/// The RequireComponent attribute makes Unity add an AudioSource with this component, so the
/// GetComponent call in Start finds one.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class testAudioSource : MonoBehaviour
{
    public AudioClip numero1;
    public AudioClip bostezo;
    public AudioClip sfxBostezo;


    /// <summary>
    /// Runs as a coroutine. It plays whatever clip the source already holds, waits that clip's
    /// length, then switches the source to numero1 and plays it. The result is the two clips back
    /// to back.
    /// </summary>
    IEnumerator Start()
    {
        AudioSource audio = GetComponent<AudioSource>();

        audio.Play();

        // WaitForSeconds counts scaled game time, so the second clip starts once the first one's
        // duration has passed at the current time scale.
        yield return new WaitForSeconds(audio.clip.length);

        audio.clip = numero1;
        
        audio.Play();
    }

    void Update()
    {
       

    }
}

public class Lang_Selector : MonoBehaviour
{
    [Header("Scripts")]
    public bool isESP;
    public Button ESPlang;
    public Button ENGlang;
    public AuLogic_IntroActividades audioLogic;
    public AudioLogic audioLogicGral;
    public tasManager_ShowWait taskManager;

    [Header("SelectorActividadesBotones")]
    public ActivitySelector presentoSonidos;
    public ActivitySelector comoSuena;
    public ActivitySelector comoEmpieza;
    public ActivitySelector presentoNombres;
    public ActivitySelector letrasEscondidas;
    public ActivitySelector objetosEscondidos;
    public ActivitySelector presentoNumeros;
    public ActivitySelector numerosEscondidos;

    public ActivitySelector exploracionMaquina;
    public ActivitySelector puntosEscondidosMq;
    public ActivitySelector formemosLetrasmq;
    public ActivitySelector letrasEscondidasmq;
    public ActivitySelector presentoNumerosmq;
    public ActivitySelector numerosEscondidosmq;


    
    [Header("Scripts")]
    public _actividadTePresentoSonidosLT PresentoSonidosESP;
    public _actividadTePresentoSonidosLT PresentoSonidosENG;
    public _ActividadPreguntasLetras comoSuenaESP;
    public _ActividadPreguntasLetras comoSuenaENG;
    public ActividadComoEmpieza comoEmpiezaESP;
    public ActividadComoEmpieza comoEmpiezaENG;
    public _actividadTePresentoSonidosLT PresentoNombresESP;
    public _actividadTePresentoSonidosLT PresentoNombresENG;
    public _LetrasEscondidasLT LetrasEscondidasESP;
    public _LetrasEscondidasLT LetrasEscondidasENG;
    public _ActividadObjetosEscondidos objetosEscondidosESP;
    public _ActividadObjetosEscondidos objetosEscondidosENG;
    public keyboardMappingTest PresentoNumerosESP;
    public keyboardMappingTest PresentoNumerosENG;
    public _actividadNumerosEscondidos NumerosEscondidosESP;
    public _actividadNumerosEscondidos NumerosEscondidosENG;

    public _actividadExploracionMaquina exploracionMaquinaESP;
    public _actividadExploracionMaquina exploracionMaquinaENG;
    public _PuntosEscondidosBR puntosEscondidosPKESP;
    public _PuntosEscondidosBR puntosEscondidosPKENG;
    public FormemosLetrasPK formemosLetrasPKESP;
    public FormemosLetrasPK formemosLetrasPKENG;
    public LetrasEscondidasPK letrasEscondidasPKESP;
    public LetrasEscondidasPK letrasEscondidasPKENG;
    public FormemosNumerosPK formemosNumerosPKESP;
    public FormemosNumerosPK formemosNumerosPKENG;
    public NumerosEscondidosPK numerosEscondidosPKESP;
    public NumerosEscondidosPK numerosEscondidosPKENG;

    [Header("Textos UI")]
    public TMP_Text Sugerencias;
    public TMP_Text cajaTextoSug;
    public TMP_Text Help;
    public TMP_Text Creditos;
    public TMP_Text Cerrar;
    public TMP_Text UltimaInst;


    [Header("Holders Mundos")]
    public GameObject numerosENG;
    public GameObject numerosESP;


    [Header("Textos Botones Mundo Letras")]
    public TMP_Text LetraText;
    public TMP_Text PrSonidos;
    public TMP_Text comosuena;
    public TMP_Text comoempieza;
    public TMP_Text PrNombres;
    public TMP_Text LTescondidas;
    public TMP_Text objEscondidos;

    [Header("Textos Botones Mundo Números")]
    public TMP_Text NumeroText;
    public TMP_Text prNumeros;
    public TMP_Text nsEscondidos;

    [Header("Textos Botones Mundo Braille")]
    [Header("Textos Botones Maquina Perkins")]
    public TMP_Text PerkText;
    public TMP_Text exMaquina;
    public TMP_Text perkPtEscondidos;
    public TMP_Text perkFmLetras;
    public TMP_Text perkLtEscondidas;
    public TMP_Text perkPsNumeros;
    public TMP_Text perkNmEscondidos;
    /// <summary>
    /// Holds the inspector font size, read in Start. ChangeLangENG overwrites the label's size with
    /// 25, and ChangeLangESP uses this value to put it back.
    /// </summary>
    float perkFmLetrasSize;
    float perkPsNumerosSize;

    [Header("Botones Actividades")]
    public Button[] BotonesActividades;


    [Header("Desactivar Game Objects")]
    public UnityEngine.UI.Image imagenActividad;
    public TMP_Text caracterActividad;
    public TMP_Text palabraActividad;
    public Sprite blankSprite;


    /// <summary>
    /// Awake runs before Start and before the first Update, so the first frame always applies the
    /// Spanish labels, whatever value the inspector holds for isESP.
    /// </summary>
    private void Awake()
    {
        isESP = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        // ESPlang and ENGlang are already Buttons, so GetComponent returns the Button on the same
        // GameObject.
        Button lang_SelESP = ESPlang.GetComponent<Button>();
        Button lang_SelENG = ENGlang.GetComponent<Button>();

        // Unity calls onClick listeners in the order they were added, and that order matters here.
        // ChangeLang must set isESP before ReplayIntro reads it. StopAudios must disable every
        // activity before ReplayIntro enables the one for the current activity.
        lang_SelESP.onClick.AddListener(ChangeLangESP);
        lang_SelENG.onClick.AddListener(ChangeLangENG);
        lang_SelESP.onClick.AddListener(StopAudios);
        lang_SelENG.onClick.AddListener(StopAudios);
        lang_SelENG.onClick.AddListener(ReplayIntro);
        lang_SelESP.onClick.AddListener(ReplayIntro);
        // These sizes must be captured before any ChangeLangENG call changes them, or
        // ChangeLangESP would restore 25 instead of the designed size.
        perkFmLetrasSize = perkFmLetras.fontSize;
        perkPsNumerosSize = perkPsNumeros.fontSize;
    }

    // Update is called once per frame
    void Update()
    {
        // Applies the labels again every frame. ChangeLangESP keeps isESP true, so the second
        // check is false in the same frame and only one set of labels is written.
        if(isESP)
        {
            ChangeLangESP();
        }
        if(!isESP)
        {
            ChangeLangENG();
        }
    }
    /// <summary>
    /// Writes the Spanish labels, restores the two saved font sizes, and shows the Spanish numbers
    /// holder while hiding the English one.
    /// </summary>
    void ChangeLangESP()
    {
        LetraText.text = "Letras";
        PrSonidos.text = "Te presento sonidos";
        comosuena.text = "¿Cómo suena?";
        comoempieza.text = "¿Cómo empieza?";
        PrNombres.text = "Te presento nombres";
        LTescondidas.text = "Letras escondidas";
        objEscondidos.text = "Objetos escondidos";

        NumeroText.text = "Números";
        prNumeros.text = "Te presento números";
        nsEscondidos.text = "Números escondidos";

        PerkText.text = "Máquina de Perkins";
        exMaquina.text="Exploración máquina";
        perkPtEscondidos.text = "Puntos escondidos";
        perkFmLetras.text = "Formemos letras";
        perkFmLetras.fontSize = perkFmLetrasSize;
        perkLtEscondidas.text = "Letras escondidas";
        perkPsNumeros.text = "Te presento números";
        perkPsNumeros.fontSize = perkPsNumerosSize;
        perkNmEscondidos.text = "Números escondidos";


        Sugerencias.text = "Sugerencias:";
        Help.text = "Ayuda";
        Creditos.text = "Créditos";
        UltimaInst.text = " Última Instrucción";
        Cerrar.text = "Cerrar";

        isESP = true;

        // Only one numbers holder is active at a time, so only the holder for the current language
        // is visible.
        numerosESP.SetActive(true);
        numerosENG.SetActive(false);
    }
    /// <summary>
    /// Mirrors ChangeLangESP with English texts. It sets two labels to a fixed font size of 25 and
    /// shows the English numbers holder.
    /// </summary>
    void ChangeLangENG()
    {
        LetraText.text = "Letters";
        PrSonidos.text = "Getting known the sounds";
        comosuena.text = "How does it sound?";
        comoempieza.text = "How does it start?";
        PrNombres.text = "Getting known the names";
        LTescondidas.text = "Hidden letters";
        objEscondidos.text = "Hidden objects";

        NumeroText.text = "Numbers";
        prNumeros.text = "Getting known the numbers";
        nsEscondidos.text = "Hidden numbers";

        PerkText.text = "Perkins Machine";
        exMaquina.text = "Exploration";
        perkPtEscondidos.text = "Hidden dots";
        perkFmLetras.text = "Let's make letters";
        perkFmLetras.fontSize = 25f;
        perkLtEscondidas.text = "Hidden letters";
        perkPsNumeros.text = "Let's make numbers";
        perkPsNumeros.fontSize = 25f;
        perkNmEscondidos.text = "Hidden numbers";

        Sugerencias.text = "Suggestions:";
        Help.text = "Help";
        Creditos.text = "Credits";
        UltimaInst.text = " Last Instruction";
        Cerrar.text = "Quit";

        isESP = false;

        numerosENG.SetActive(true);
        numerosESP.SetActive(false);
    }

    /// <summary>
    /// Resets activity state before a language switch. It clears the static tareas.listaTareas,
    /// stops the clips held in audioLogic.audioSonando and audioLogicGral.currentAudio, blanks the
    /// activity character and word texts, and disables the Spanish and English script of every
    /// activity.
    /// </summary>
    void StopAudios()
    {
        // Clearing the shared task list means queued steps from the activity being left are not
        // carried into the replayed intro.
        tareas.listaTareas.Clear();
        // This stops the clip that ReplayIntro last stored in audioSonando, so an intro that is
        // still playing in the old language ends here.
        audioLogic.audioSonando.Stop();
        audioLogicGral.currentAudio.Stop();

        caracterActividad.text = "";
        palabraActividad.text = "";

        PresentoSonidosESP.enabled = false;
        PresentoSonidosENG.enabled = false;
        comoSuenaESP.enabled = false;
        comoSuenaENG.enabled = false;
        comoEmpiezaESP.enabled = false;
        comoEmpiezaENG.enabled = false;
        PresentoNombresENG.enabled = false;
        PresentoNombresESP.enabled = false;
        LetrasEscondidasESP.enabled = false;
        LetrasEscondidasENG.enabled = false;
        objetosEscondidosESP.enabled = false;
        objetosEscondidosENG.enabled = false;
        PresentoNumerosESP.enabled = false;
        PresentoNumerosENG.enabled = false;
        NumerosEscondidosENG.enabled = false;
        NumerosEscondidosESP.enabled = false;

        exploracionMaquinaENG.enabled = false;
        exploracionMaquinaESP.enabled = false;

        puntosEscondidosPKESP.enabled = false;
        puntosEscondidosPKENG.enabled = false;
        formemosLetrasPKENG.enabled = false;
        formemosLetrasPKESP.enabled = false;
        letrasEscondidasPKESP.enabled = false;
        letrasEscondidasPKENG.enabled = false;

        formemosNumerosPKESP.enabled = false;
        formemosNumerosPKENG.enabled = false;
        numerosEscondidosPKESP.enabled = false;
        numerosEscondidosPKENG.enabled = false;
    }
    /// <summary>
    /// Picks the activity from WorldSelection.ActividadActual. Codes 1 to 8 are letter and number
    /// activities, and 15 to 20 are Perkins machine activities. Each match enables one script,
    /// stores its intro clip in audioLogic.audioSonando and plays it. Any other code matches no
    /// branch, so after StopAudios no activity is running and no intro plays.
    /// </summary>
    void ReplayIntro()
    {
        // Clears the activity picture to blankSprite before the intro starts again.
        // imagenActividad is already an Image, so GetComponent returns the same component.
        imagenActividad.GetComponent<Image>().sprite = blankSprite;
        if (isESP)
        {
            // Activity 1 is the only case that also activates a GameObject. It uses
            // presentoSonidos._Scripts[0] in Spanish and _Scripts[1] in English.
            if(WorldSelection.ActividadActual == 1)
            {
                presentoSonidos._Scripts[0].gameObject.SetActive(true);
                PresentoSonidosESP.enabled = true;
                // Storing the intro clip in audioSonando lets the next StopAudios call stop this
                // clip.
                audioLogic.audioSonando = presentoSonidos.IntroActividadESP;
                presentoSonidos.IntroActividadESP.Play();
            }
            if(WorldSelection.ActividadActual == 2)
            {
                // Unlike the other branches, this one copies this Lang_Selector's own enabled
                // state instead of setting true. The comoSuena Spanish script is enabled only
                // while this component is enabled.
                comoSuenaESP.enabled = this.enabled;
                audioLogic.audioSonando = comoSuena.IntroActividadESP;
                comoSuena.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 3)
            {
                comoEmpiezaESP.enabled = true;
                audioLogic.audioSonando = comoEmpieza.IntroActividadESP;
                comoEmpieza.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 4)
            {
                PresentoNombresESP.enabled = true;
                audioLogic.audioSonando = presentoNombres.IntroActividadESP;
                presentoNombres.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 5)
            {
                LetrasEscondidasESP.enabled = true;
                audioLogic.audioSonando = letrasEscondidas.IntroActividadESP;
                letrasEscondidas.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 6)
            {
                objetosEscondidosESP .enabled = true;
                audioLogic.audioSonando = objetosEscondidos.IntroActividadESP;
                objetosEscondidos.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 7)
            {
                PresentoNumerosESP.enabled = true;
                audioLogic.audioSonando = presentoNumeros.IntroActividadESP;
                presentoNumeros.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 8)
            {
                NumerosEscondidosESP.enabled = true;
                audioLogic.audioSonando = numerosEscondidos.IntroActividadESP;
                numerosEscondidos.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 15)
            {
                exploracionMaquinaESP.enabled = true;
                audioLogic.audioSonando = exploracionMaquina.IntroActividadESP;
                exploracionMaquina.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 16)
            {
                puntosEscondidosPKESP.enabled = true;
                audioLogic.audioSonando = puntosEscondidosMq.IntroActividadESP;
                puntosEscondidosMq.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 17)
            {
                formemosLetrasPKESP.enabled = true;
                audioLogic.audioSonando = formemosLetrasmq.IntroActividadESP;
                formemosLetrasmq.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 18)
            {
                letrasEscondidasPKESP.enabled = true;
                audioLogic.audioSonando = letrasEscondidasmq.IntroActividadESP;
                letrasEscondidasmq.IntroActividadESP.Play();
            }
            // For code 19, the formemosNumerosPK script is enabled, but the intro comes from the
            // presentoNumerosmq selector, not from a selector named after that script.
            if (WorldSelection.ActividadActual == 19)
            {
                formemosNumerosPKESP.enabled = true;
                audioLogic.audioSonando = presentoNumerosmq.IntroActividadESP;
                presentoNumerosmq.IntroActividadESP.Play();
            }
            if (WorldSelection.ActividadActual == 20)
            {
                numerosEscondidosPKESP.enabled = true;
                audioLogic.audioSonando = numerosEscondidosmq.IntroActividadESP;
                numerosEscondidosmq.IntroActividadESP.Play();
            }
        }
        // The English branch uses the same activity codes with the ENG scripts and
        // IntroActividadENG clips. isESP has just been set by the ChangeLang listener that ran
        // before.
        if(!isESP)
        {
            if (WorldSelection.ActividadActual == 1)
            {
                // This is the English counterpart of index 0 in the Spanish branch. Index 1 of
                // _Scripts is the English entry.
                presentoSonidos._Scripts[1].gameObject.SetActive(true);
                PresentoSonidosENG.enabled = true;
                audioLogic.audioSonando = presentoSonidos.IntroActividadENG;
                presentoSonidos.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 2)
            {
                comoSuenaENG.enabled = true;
                audioLogic.audioSonando = comoSuena.IntroActividadENG;
                comoSuena.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 3)
            {
                comoEmpiezaENG.enabled = true;
                audioLogic.audioSonando = comoEmpieza.IntroActividadENG;
                comoEmpieza.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 4)
            {
                PresentoNombresENG.enabled = true;
                audioLogic.audioSonando = presentoNombres.IntroActividadENG;
                presentoNombres.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 5)
            {
                LetrasEscondidasENG.enabled = true;
                audioLogic.audioSonando = letrasEscondidas.IntroActividadENG;
                letrasEscondidas.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 6)
            {
                objetosEscondidosENG.enabled = true;
                audioLogic.audioSonando = objetosEscondidos.IntroActividadENG;
                objetosEscondidos.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 7)
            {
                PresentoNumerosENG.enabled = true;
                audioLogic.audioSonando = presentoNumeros.IntroActividadENG;
                presentoNumeros.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 8)
            {
                NumerosEscondidosENG.enabled = true;
                audioLogic.audioSonando = numerosEscondidos.IntroActividadENG;
                numerosEscondidos.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 15)
            {
                exploracionMaquinaENG.enabled = true;
                audioLogic.audioSonando = exploracionMaquina.IntroActividadENG;
                exploracionMaquina.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 16)
            {
                puntosEscondidosPKENG.enabled = true;
                audioLogic.audioSonando = puntosEscondidosMq.IntroActividadENG;
                puntosEscondidosMq.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 17)
            {
                formemosLetrasPKENG.enabled = true;
                audioLogic.audioSonando = formemosLetrasmq.IntroActividadENG;
                formemosLetrasmq.IntroActividadENG.Play();
            }
            if (WorldSelection.ActividadActual == 18)
            {
                letrasEscondidasPKENG.enabled = true;
                audioLogic.audioSonando = letrasEscondidasmq.IntroActividadENG;
                letrasEscondidasmq.IntroActividadENG.Play();
            }
            // Like the Spanish code 19, this enables the English formemosNumerosPK script while
            // playing presentoNumerosmq's English intro.
            if (WorldSelection.ActividadActual == 19)
            {
                formemosNumerosPKENG.enabled = true;
                audioLogic.audioSonando = presentoNumerosmq.IntroActividadENG;
                presentoNumerosmq.IntroActividadENG.Play();
            }
            // Code 20 is the highest code checked. For example, an ActividadActual of 21 or of 9
            // to 14 falls through both branches and only leaves the blank sprite.
            if (WorldSelection.ActividadActual == 20)
            {
                numerosEscondidosPKENG.enabled = true;
                audioLogic.audioSonando = numerosEscondidosmq.IntroActividadENG;
                numerosEscondidosmq.IntroActividadENG.Play();
            }
        }
    }
}
