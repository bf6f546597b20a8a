/*
 * Switches the program to the activity that a button stands for, chosen by this component's tag. A
 * click resets shared state and records world and activity numbers in the static WorldSelection.
 * It then titles the screen in the current language, swaps in that language's intro clip and
 * queues the activity script's enabling. Every script in _Scripts is disabled first, and the
 * static tareas queue is emptied so no callback from the previous activity fires later. The
 * enabled activity, such as ActividadComoEmpieza, plays the intro from its own OnEnable.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class ActivitySelector : MonoBehaviour
{
    [Header("Botones")]
    public Button botonActividad;
    public TMP_Text TextoActividad;
    /// <summary>
    /// Per-language intro clips; ChangeActivity hands the matching one to introLogic, and
    /// ActividadComoEmpieza plays them itself.
    /// </summary>
    public AudioSource IntroActividadESP;
    public AudioSource IntroActividadENG;
    public Lang_Selector Idioma;
    public tasManager_ShowWait taskmanager;
    /// <summary>
    /// Its actividadID selects the _Scripts entry that IntroWaiting enables.
    /// </summary>
    public WorldSelection worldManager;
    public NavegacionTeclado keyboardNAV;

    /// <summary>
    /// Its Update plays or stops audioSonando only when cambioPista is set; ChangeActivity swaps
    /// the source and sets playingIntro but leaves cambioPista alone.
    /// </summary>
    public AuLogic_IntroActividades introLogic;

    /// <summary>
    /// All three are closed at the end of every ChangeActivity.
    /// </summary>
    public Dropdown_UILetras scriptDDLetras;
    public Dropdown_UILetras scriptDDNumeros;
    public Dropdown_UILetras scriptDDPerkins;

    [Header("Scripts")]
    public MonoBehaviour[] _Scripts;
    [Header("ElementosActividad")]
    public Image ImagenActividad;
    public TMP_Text CaracterActividad;
    public TMP_Text PalabraActividad;

    // Start is called before the first frame update
    void Start()
    {
        // The listener is added once here; Desactivar then disables every script, so entry 0 is
        // the only one running at start.
        botonActividad.GetComponent<Button>().onClick.AddListener(ChangeActivity);
        Desactivar();
        _Scripts[0].enabled = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each tag block sets WorldSelection.MundoActual and ActividadActual, stops the current intro
    /// source, writes the title, swaps in the language's clip and queues IntroWaiting. The tag
    /// checks are separate ifs, but a GameObject has one tag, so at most one block runs; an unknown
    /// tag only resets and closes the dropdowns.
    /// </summary>
    public void ChangeActivity()
    {
        // Desactivar has to come first because it empties tareas; the IntroWaiting queued below
        // would be dropped if the clear came after it.
        Desactivar();
        if (CompareTag("TePresentoSonidos"))
        {
            // Numbers are not all sequential: ExploracionMaquina is world 4, activity 15, and the
            // Perkins tags, activities 16 to 20, are world 1.
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 1;
            Debug.Log("Actividad = Te Presento Sonidos");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Te presento sonidos";             
                introLogic.audioSonando = IntroActividadESP;
                // Queued with zero delay rather than called directly, after the queue was emptied
                // by Desactivar.
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Getting to know the sounds";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("ComosuenaLT"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 2;
            Debug.Log("Actividad = Como suena");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "¿Como suena?";
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "How does it sound?";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("ComoEmpieza"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 3;
            Debug.Log("Actividad = Como Empieza");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "¿Como empieza?";
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "How does it start?";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("TePresentoNombres"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 4;
            Debug.Log("Actividad = Te Presento Nombres");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Te presento nombres";
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Getting to know the names";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("LetrasEscondidasLT"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 5;
            Debug.Log("Actividad = Letras Escondidas");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Letras escondidas";
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Hidden letters";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("ObjetosEscondidosLT"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 6;
            Debug.Log("Actividad = Objetos Escondidos");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Objetos escondidos";
                introLogic.audioSonando = IntroActividadESP;             
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Hidden objects";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("TePresentoNumeros"))
        {
            WorldSelection.MundoActual = 2;
            WorldSelection.ActividadActual = 7;
            Debug.Log("Actividad = Te Presento numeros");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Te presento números";             
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Getting to know the numbers";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("NumerosEscondidos"))
        {
            WorldSelection.MundoActual = 2;
            WorldSelection.ActividadActual = 8;
            Debug.Log("Actividad = Numeros Escondidos");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Números escondidos";
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Hidden Numbers";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        if (CompareTag("ExploracionMaquina"))
        {
            WorldSelection.MundoActual = 4;
            WorldSelection.ActividadActual = 15;
            Debug.Log("Actividad = Exploracion Maquina");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Exploración máquina";           
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
                // Only this activity also activates a GameObject: _Scripts[28]'s for Spanish,
                // _Scripts[29]'s for English.
                _Scripts[28].gameObject.SetActive(true);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Exploration";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
                _Scripts[29].gameObject.SetActive(true);
            }
        }
        if (CompareTag("PuntosEscondidosPK"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 16;
            Debug.Log("Actividad = Puntos Escondidos");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Puntos escondidos";             
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Hidden dots";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }

        if (CompareTag("FormemosLetrasPK"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 17;
            Debug.Log("Actividad = Formemos Letras Maquina Perkins");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Formemos letras";             
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Let's make letters";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }

        if (CompareTag("LetrasEscondidasPK"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 18;
            Debug.Log("Actividad = Letras Escondidas Maquina Perkins");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Letras escondidas";             
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Hidden letters";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }

        if (CompareTag("TePresentoNumerosPK"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 19;
            Debug.Log("Actividad = Te Presento numeros Maquina Perkins");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Te presento números";             
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Let's make numbers";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }

        if (CompareTag("NumerosEscondidosPK"))
        {
            WorldSelection.MundoActual = 1;
            WorldSelection.ActividadActual = 20;
            Debug.Log("Actividad = Numeros escondidos Maquina Perkins");
            if (Idioma.isESP == true)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Números escondidos";
                introLogic.audioSonando = IntroActividadESP;
                tareas.Nueva(0f, IntroWaiting);
            }
            if (Idioma.isESP == false)
            {
                introLogic.audioSonando.Stop();
                introLogic.playingIntro = true;
                TextoActividad.text = "Hidden numbers";
                introLogic.audioSonando = IntroActividadENG;
                tareas.Nueva(0f, IntroWaiting);
            }
        }
        // Runs after any click, including one whose tag matched no block.
        scriptDDLetras.isOpen = false;
        scriptDDNumeros.isOpen = false;
        scriptDDPerkins.isOpen = false;
    }



    /// <summary>
    /// Resets shared state before an activity starts.
    /// </summary>
    void Desactivar()
    {
        // Switching it off and back on makes Unity call its OnDisable and OnEnable.
        keyboardNAV.enabled = false;
        keyboardNAV.enabled = true;
        // Emptying the static task list cancels callbacks queued by the previous activity, such as
        // a pending RandomLetra.
        tareas.listaTareas.Clear();
        ImagenActividad.gameObject.SetActive(false);
        CaracterActividad.gameObject.SetActive(false);
        PalabraActividad.gameObject.SetActive(false);
        
        // Disabling each script runs its OnDisable; ActividadComoEmpieza clears its input lock
        // there, so it replays its intro when enabled again.
        foreach (var item in _Scripts)
        {
            item.enabled = false;
        }
    }

    /// <summary>
    /// Enables the activity chosen by worldManager.actividadID. Each pass of the loop enables that
    /// same entry, so one script ends up enabled, or none when _Scripts is empty. An actividadID
    /// outside the array throws IndexOutOfRangeException.
    /// </summary>
    public void IntroWaiting()
    {
        foreach (var item in _Scripts)
        {     
           _Scripts[worldManager.actividadID].enabled = true;
        }
    }
}
