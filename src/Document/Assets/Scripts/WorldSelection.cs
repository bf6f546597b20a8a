/*
 * Drives a menu screen from two shared numbers, a world and an activity, by rewriting its UI state
 * on every frame instead of reacting to events. Start resets both numbers to 1, stops one audio
 * source and calls actividad1's ChangeActivity. Update then runs two switches in order. The first,
 * on MundoActual, colours the four world buttons and picks a background. The second, on
 * ActividadActual, repeats that styling, hides the activity holders not in play, shows the Spanish
 * or English holder chosen by idiomaScript.isESP, and sets the title, cajaSugerencias and
 * actividadID. Because the activity switch runs last, its writes are what remain at the end of
 * each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;


public class WorldSelection : MonoBehaviour
{
    /// <summary>
    /// Static, so there is one value shared by every WorldSelection, and any script can read or
    /// write it as WorldSelection.MundoActual. Like any static field, it keeps its value when Unity
    /// loads another scene. Update handles 1 to 4. Any other value matches no case, so the world
    /// switch writes nothing and the objects keep whatever an earlier frame set.
    /// </summary>
    public static int MundoActual;
    /// <summary>
    /// The static counterpart for the activity, shared and kept across scenes in the same way.
    /// Update handles 1 to 20, in four groups: 1–6 copy the world 1 look, 7–8 the world 2 look,
    /// 9–14 the world 3 look with no background, and 15–20 the world 4 look. Outside 1 to 20 the
    /// second switch does nothing, so the world switch's colours stay on screen and the holders
    /// keep their last state.
    /// </summary>
    public static int ActividadActual;
    /// <summary>
    /// Rewritten by Update on each frame from ActividadActual and the language. Spanish gets 2 ×
    /// (ActividadActual − 1) and English gets one more. For example, activity 5 gives 8 in Spanish
    /// and 9 in English, and activity 20 gives 38 and 39, so the values run from 0 to 39. Even
    /// values mean Spanish and odd values mean English.
    /// </summary>
    public int actividadID;

    public tasManager_ShowWait taskmanager;
    public NavegacionTeclado tecladoNav;
    /// <summary>
    /// Start calls Stop on this reference's audioSonando. If either one is unassigned, Start throws
    /// at that line and never reaches actividad1.ChangeActivity.
    /// </summary>
    public AuLogic_IntroActividades introActividadesLogic;
    /// <summary>
    /// Used only by activity case 2, which calls currentAudio.Stop() on each frame while that
    /// activity is current.
    /// </summary>
    public AudioLogic audioMenuHover;

    //Intros actividades
    public AuLogic_IntroActividades introsActividades;
    //Actividades
    public ActivitySelector actividad1;




    //Canvas Name to Show START
    [Header("Backgrounds Mundos")]
    public GameObject BGLetras;
    /// <summary>
    /// BGLetras, BGNumeros and BGPerkins are the three world backgrounds. Every case of both
    /// switches writes all three, and none turns on more than one, so at most one background is
    /// active after any frame. World 3 and activities 9–14 switch all three off.
    /// </summary>
    public GameObject BGNumeros;
    public GameObject BGPerkins;
    //Canvas Name to Show END

    //Button BG Change START

    [Header("Botones UI")]
    public Button LetrasBTN;
    /// <summary>
    /// The world buttons are recoloured through their Image component, fetched with GetComponent on
    /// each frame. Color32 takes red, green, blue and alpha as bytes from 0 to 255. Every colour in
    /// this class uses alpha 255, so the buttons and labels stay fully opaque whatever the case.
    /// </summary>
    public Button NumerosBTN;
    public Button PerkinsBTN;
    /// <summary>
    /// This fourth button shares the world colouring in most cases. In activities 9–14 it gets 95,
    /// 107, 87 instead: each channel is 14 lower than the 109, 121, 101 the other buttons get
    /// there, so it is the one darker button in that group.
    /// </summary>
    public Button ultimaInstruccionBTN;


    [Header("Textos Botones")]
    public TMP_Text tituloActividad;
    /// <summary>
    /// Each label is recoloured together with its button, mostly white (255, 255, 255).
    /// tituloActividad gets its text from the language branch of the activity switch on each frame.
    /// cajaSugerencias is made visible in all twenty activity cases. Only some cases replace its
    /// text with a key list; the rest leave whatever text it last held.
    /// </summary>
    public TMP_Text letrasTxt;
    public TMP_Text NumerosTxt;
    public TMP_Text PerkinsTxt;
    public TMP_Text ultimaInstruccionTxt;
    public TMP_Text textoActividades;

    //Button BG Change END

    [Header("Texto Caja Sugerencias")]
    //Sugerencias Text
    public TMP_Text cajaSugerencias;
    //Sugerencias Text END 




    [Header("Scripts y Holders Actividades")]
    //holders Actividades
    public Lang_Selector idiomaScript;
    //Exploración
    public GameObject TepresentoSonidosLT;
    /// <summary>
    /// Activity holders come in Spanish and English pairs, and Update leaves at most one member of
    /// each pair active. TepresentoSonidosLT has no language suffix, yet it acts as the Spanish
    /// member beside tePresentoSonidosLTENG: activity 1's branches turn them on and off opposite to
    /// each other.
    /// </summary>
    public GameObject tePresentoSonidosLTENG;
    public GameObject ComosuenaESP;
    public GameObject ComosuenaENG;
    public GameObject comoEmpiezaESP;
    public GameObject comoEmpiezaENG;
    public GameObject tepresentoNombresLTESP;
    public GameObject tepresentoNombresLTENG;
    public GameObject letrasEscondidasLTESP;
    public GameObject letrasEscondidasENG;
    public GameObject ObjetosEscondidosESP;
    public GameObject objetosEscondidosENG;
    /// <summary>
    /// World case 2 turns on both NumerosESP and NumerosENG. However, every activity case from 1 to
    /// 20 writes this pair again later in the same frame. So whenever an activity in that range is
    /// current, the activity switch decides these two.
    /// </summary>
    public GameObject NumerosESP;
    public GameObject NumerosENG;
    public GameObject numerosEscondidosESP;
    public GameObject numerosEscondidosENG;
    /// <summary>
    /// Activities 15–20 use the maquinaPerkins-style holders. Activity 15 shows one holder for the
    /// chosen language. Activities 16–20 each show two, for example maquinaPerkinsPtos with
    /// puntosEscondidosPkESP in Spanish activity 16.
    /// </summary>
    public GameObject maquinaPerkins;
    public GameObject maquinaPerkinsENG;
    /// <summary>
    /// maquinaPerkinsPtos is paired with maquinaPkPtosENG: activity 16 turns one on and the other
    /// off according to isESP.
    /// </summary>
    public GameObject maquinaPerkinsPtos;
    public GameObject maquinaPkPtosENG;
    public GameObject maquinaPkFormemosLetrasESP;
    public GameObject maquinaPkFormemosLetrasENG;
    public GameObject maquinaPkTePresentoNumerosESP;
    public GameObject maquinapkTePresentoNumerosENG;
    public GameObject maquinaPkNumerosEscondidosESP;
    public GameObject maquinaPkNumerosEscondidosENG;
    public GameObject maquinaPKletrasEscondidasESP;
    public GameObject maquinaPkletrasEscondidasENG;
    public GameObject puntosEscondidosPkESP;
    public GameObject puntosEscondidosPKENG;
    public GameObject formemosLetrasPKESP;
    public GameObject formemosLetrasPKENG;
    public GameObject letrasEscondidasPKESP;
    public GameObject letrasEscondidasPKENG;
    public GameObject formemosNumerosPKESP;
    public GameObject formemosNumerosPKENG;
    public GameObject NumerosEscondidosPKESP;
    public GameObject numerosEscondidosPKENG;

    //Holders Actividades END
    // Start is called before the first frame update
    void Start()
    {
        // Both statics are reset before anything else, so the first Update renders world 1,
        // activity 1, even if an earlier scene left other values in them.
        MundoActual = 1;
        ActividadActual = 1;

        // Any clip playing on audioSonando is halted when this component starts. This happens
        // before ChangeActivity runs, so nothing is heard from that source as the menu opens.
        introActividadesLogic.audioSonando.Stop();

        // Runs after the statics are set, so ChangeActivity runs while the activity value is
        // already 1. Whatever it changes, Update rewrites the objects listed in this class on the
        // next frame.
        actividad1.ChangeActivity();

       




    }

    // Update is called once per frame
    void Update()
    {
        // Update runs once per frame while the component is enabled, so this styling is reapplied
        // continuously. Any change another script makes to these buttons, labels or backgrounds
        // lasts only until this method runs again. The activity switch below writes the same
        // objects afterwards, so for activities 1 to 20 the final colours are the activity
        // switch's. If an assigned field is missing, the frame's remaining writes are skipped at
        // the exception.
        switch (MundoActual)
        {
            // World 1 turns on the letters background and paints the letters button 221, 104, 104,
            // a red. The other three buttons get 24, 87, 131, and all four labels stay white.
            // Activities 1–6 repeat exactly these values, so with those activities this case's
            // result is unchanged by the second switch.
            case 1:
                //set the BGS
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                break;

            // World 2 turns on BGNumeros and gives the numbers button the pale 220, 231, 168 with
            // a grey 124, 114, 114 label. The other buttons get 97, 81, 98. It also turns on both
            // Numeros holders, but the activity switch sets them again in the same frame.
            case 2:
                //set the BGS
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(220, 231, 168, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(true);
                LetrasBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                NumerosTxt.color = new Color32(124, 114, 114, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                NumerosESP.gameObject.SetActive(true);
                NumerosENG.gameObject.SetActive(true);
                break;

            // World 3 turns all three backgrounds off and gives all four buttons the same 109,
            // 121, 101 with white labels, so no world button is highlighted. Activities 9–14 match
            // this apart from the darker fourth button.
            case 3:
                //set the BGS
                BGLetras.gameObject.SetActive(false);
                //si es mundo 3, pintar de verde oliva y escribir en blanco
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                break;

            // World 4 turns on BGPerkins and highlights the Perkins button in 227, 246, 236 with a
            // 100, 95, 143 label; the rest are grey 93, 93, 103. Activities 15–20 reuse this but
            // colour the Perkins label 71, 71, 80. Because they run last, 71, 71, 80 is the label
            // colour seen while any of those activities is current.
            case 4:
                //set the BGS
                BGLetras.gameObject.SetActive(false);
                //si es mundo 4, pintar de gris y resaltar el botón máquina Perkins
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                PerkinsTxt.color = new Color32(100, 95, 143, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                break;
        }


        // Every case below follows one pattern. It restyles the buttons and backgrounds like its
        // world, shows cajaSugerencias and switches off the holders not in play. Then the language
        // branch turns on the right holder and sets the title, actividadID and sometimes the key
        // list. The holders a branch turns on are left out of its case's bulk list, so a shown
        // holder is never switched off and back on within one frame; in Unity that would fire its
        // OnDisable and OnEnable each time.
        switch (ActividadActual)
        {
            // Activity 1 is the value Start sets. Its styling is identical to world 1's, so the
            // two switches agree on every colour and background.
            case 1:
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                // Made visible without changing its text, so cajaSugerencias shows whatever an
                // earlier case or the scene gave it.
                cajaSugerencias.gameObject.SetActive(true);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);

                //Activar y desactivar holders en Exploración
                ComosuenaESP.gameObject.SetActive(false);
                // The bulk list hides holders from the letters, numbers and Perkins activities. It
                // leaves out only this activity's own pair, TepresentoSonidosLT and
                // tePresentoSonidosLTENG, which the branch below sets.
                ComosuenaENG.gameObject.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);

                // isESP is a bool, so exactly one of these two ifs runs each frame. Flipping the
                // language at runtime therefore swaps the visible holder, the title and
                // actividadID on the next frame, with no other call needed.
                if (idiomaScript.isESP == true)
                {
                    // Spanish IDs are even: here 2 × (1 − 1) = 0, and the English branch below
                    // uses 1.
                    actividadID = 0;
                    TepresentoSonidosLT.SetActive(true);
                    tePresentoSonidosLTENG.SetActive(false);
                    tituloActividad.text = "Te presento sonidos";

                }
                if (idiomaScript.isESP == false)
                {
                    TepresentoSonidosLT.SetActive(false);
                    tePresentoSonidosLTENG.SetActive(true);
                    actividadID = 1;
                    tituloActividad.text = "Getting to know the sounds";

                }
                break;

            case 2:
                // Activity 2 is the only case that touches audio. Because this runs on every frame
                // while activity 2 is current, any clip started on the hover source is stopped by
                // the next frame. If audioMenuHover or its currentAudio is unassigned, the case
                // throws here, before any of the UI below is updated.
                audioMenuHover.currentAudio.Stop();
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                // The names holders are hidden first here, and the rest of the bulk list follows.
                // ComosuenaESP and ComosuenaENG are the pair left out, for the branch to decide.
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);

                //Activar y desactivar holders en ¿Cómo suena?
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);

                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);

                // Spanish shows ComosuenaESP with ID 2 = 2 × (2 − 1). English shows ComosuenaENG
                // with ID 3.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 2;
                    ComosuenaESP.gameObject.SetActive(true);
                    ComosuenaENG.gameObject.SetActive(false);
                    tituloActividad.text = "¿Cómo suena?";
                }
                if (idiomaScript.isESP == false)
                {
                    ComosuenaENG.gameObject.SetActive(true);
                    ComosuenaESP.gameObject.SetActive(false);
                    actividadID = 3;
                    tituloActividad.text = "How does it sound?";

                }
                break;

            // Activity 3 uses the world 1 look. Its bulk list hides tePresentoSonidosLTENG but not
            // TepresentoSonidosLT; the Spanish branch below switches that one off itself.
            // comoEmpiezaESP and comoEmpiezaENG are the pair left for the branch.
            case 3:
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                //Activar y desactivar holders en ¿Cómo empieza?
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);

                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish shows comoEmpiezaESP with ID 4. English shows comoEmpiezaENG with ID 5 =
                // 2 × (3 − 1) + 1.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 4;
                    TepresentoSonidosLT.SetActive(false);
                    comoEmpiezaENG.gameObject.SetActive(false);
                    comoEmpiezaESP.gameObject.SetActive(true);
                    tituloActividad.text = "¿Cómo empieza?";
                }
                if (idiomaScript.isESP == false)
                {
                    comoEmpiezaESP.gameObject.SetActive(false);
                    comoEmpiezaENG.gameObject.SetActive(true);
                    actividadID = 5;
                    tituloActividad.text = "How does it start?";

                }
                break;
            // Activity 4 uses the world 1 look. The pair left out of its bulk list is
            // tepresentoNombresLTESP and tepresentoNombresLTENG, which the branch sets.
            case 4:
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish gets ID 6 = 2 × (4 − 1) and also switches TepresentoSonidosLT off.
                // English shows tepresentoNombresLTENG with ID 7.
                if (idiomaScript.isESP == true)
                {
                    tepresentoNombresLTENG.SetActive(false);
                    tepresentoNombresLTESP.SetActive(true);
                    actividadID = 6;
                    TepresentoSonidosLT.SetActive(false);
                    tituloActividad.text = "Te presento nombres";
                }
                if (idiomaScript.isESP == false)
                {
                    tepresentoNombresLTESP.SetActive(false);
                    tepresentoNombresLTENG.SetActive(true);
                    actividadID = 7;
                    tituloActividad.text = "Getting to know the names";
                    
            }
                break;

            // Activity 5 uses the world 1 look. The pair left for the branch is
            // letrasEscondidasLTESP and letrasEscondidasENG.
            case 5:
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish shows letrasEscondidasLTESP with ID 8 and switches TepresentoSonidosLT
                // off, as the Spanish branches of activities 3, 4 and 6 also do. English shows
                // letrasEscondidasENG with ID 9.
                if (idiomaScript.isESP == true)
                {
                    letrasEscondidasLTESP.SetActive(true);
                    letrasEscondidasENG.SetActive(false);
                    actividadID = 8;
                    TepresentoSonidosLT.SetActive(false);
                    tituloActividad.text = "Letras Escondidas";

                }
                if (idiomaScript.isESP == false)
                {
                    letrasEscondidasENG.SetActive(true);
                    letrasEscondidasLTESP.SetActive(false);
                    actividadID = 9;
                    tituloActividad.text = "Hidden letters";

                }
                break;

            // Activity 6 is the last one with the world 1 look. ObjetosEscondidosESP and
            // objetosEscondidosENG are the pair left out of its bulk list.
            case 6:
                BGLetras.gameObject.SetActive(true);
                //si es mundo 1, pintar de rojo y escribir en blanco en botón letras
                LetrasBTN.GetComponent<Image>().color = new Color32(221, 104, 104, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(24, 87, 131, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish ID 2 × (6 − 1) = 10, English 11. Each branch shows its own language's
                // holder and hides the other.
                if (idiomaScript.isESP == true)
                {
                    ObjetosEscondidosESP.SetActive(true);
                    objetosEscondidosENG.SetActive(false);
                    actividadID = 10;
                    TepresentoSonidosLT.SetActive(false);
                    tituloActividad.text = "Objetos escondidos";

                }
                if (idiomaScript.isESP == false)
                {
                    ObjetosEscondidosESP.SetActive(false);
                    objetosEscondidosENG.SetActive(true);
                    actividadID = 11;
                    tituloActividad.text = "Hidden Objects";
                    
                }
                break;


            // Activity 7 switches to the world 2 look, using the same values as world case 2:
            // BGLetras off, BGNumeros on, numbers button 220, 231, 168 with a 124, 114, 114 label,
            // and 97, 81, 98 on the other buttons.
            case 7:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(220, 231, 168, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(true);
                LetrasBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                NumerosTxt.color = new Color32(124, 114, 114, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                // Unlike other cases, the bulk list turns both Numeros holders on. The branch
                // below then switches off the one for the other language, so the kept holder stays
                // active all frame and never toggles.
                NumerosESP.gameObject.SetActive(true);
                NumerosENG.gameObject.SetActive(true);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish ID 12 = 2 × (7 − 1), English 13. Each branch keeps its own Numeros
                // holder and turns off the other language's.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 12;
                    tituloActividad.text = "Te presento Números";
                    NumerosESP.SetActive(true);
                    NumerosENG.SetActive(false);



                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 13;
                    tituloActividad.text = "Getting to know the numbers";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(true);


                }
                break;

            // Activity 8 uses the world 2 look. Its bulk list skips NumerosESP, NumerosENG, the
            // numerosEscondidos pair and maquinaPerkins. The language branches set all of these
            // explicitly instead.
            case 8:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(220, 231, 168, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(true);
                LetrasBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                NumerosTxt.color = new Color32(124, 114, 114, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(97, 81, 98, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Each branch turns both Numeros holders and maquinaPerkins off and shows only its
                // own numerosEscondidos holder, with ID 14 in Spanish and 15 in English.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 14;
                    tituloActividad.text = "Números escondidos";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    numerosEscondidosENG.SetActive(false);
                    numerosEscondidosESP.SetActive(true);
                    maquinaPerkins.SetActive(false);


                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 15;
                    tituloActividad.text = "Hidden numbers";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    numerosEscondidosENG.SetActive(true);
                    numerosEscondidosESP.SetActive(false);
                    maquinaPerkins.SetActive(false);

                }
                break;

            // Activity 9 starts the world 3 look: no background and all world buttons in 109, 121,
            // 101. The one exception is the fourth button, which gets 95, 107, 87.
            case 9:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(95, 107, 87, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                cajaSugerencias.gameObject.SetActive(true);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // No holder is turned on in activity 9. Each branch sets the title and ID 16 or
                // 17, and fills cajaSugerencias with a list that pairs the keys U, J, M, I, K and
                // comma with the numbers 1 to 6.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 16;
                    tituloActividad.text = "Exploración Cajetín";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    // The runs of spaces are part of the displayed text and set the gap between
                    // key pairs. The English string differs from this one only in its opening
                    // words and the spaces after them.
                    cajaSugerencias.text = "Las teclas son:         U:'1                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 17;
                    tituloActividad.text = "Exploration";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    cajaSugerencias.text = "The keys are:               U:'1                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";

                }
                break;

            // Activity 10 uses the world 3 look and again turns no holder on. Only the title, ID
            // 18 or 19 and the key list change between languages.
            case 10:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(95, 107, 87, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                if (idiomaScript.isESP == true)
                {
                    // This is the same U, J, M, I, K, comma key list as activity 9, written here
                    // before the ID and title. The order within the branch has no visible effect,
                    // since nothing reads these fields during the frame.
                    cajaSugerencias.text = "Las teclas son:         U:'1                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                    actividadID = 18;
                    tituloActividad.text = "Puntos Escondidos";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 19;
                    tituloActividad.text = "Hidden dots";
                    cajaSugerencias.text = "The keys are:               U:'1                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }

                break;

            // Activity 11 uses the world 3 look, turns no holder on and sets no text for
            // cajaSugerencias. The box therefore keeps whatever text it last showed, such as
            // activity 10's key list.
            case 11:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(95, 107, 87, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false); 
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish ID 20 = 2 × (11 − 1). The English branch, ID 21, turns maquinaPerkins
                // off once more; the bulk list has already set it false this frame, so the holder
                // just stays off.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 20;
                    tituloActividad.text = "Formemos letras";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 21;
                    tituloActividad.text = "Let's make letters";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    maquinaPerkins.SetActive(false);


                }
                break;
            // Activity 12 matches activity 11: world 3 look, no holder turned on, cajaSugerencias
            // text left unchanged, with IDs 22 and 23.
            case 12:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(95, 107, 87, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                if (idiomaScript.isESP == true)
                {
                    actividadID = 22;
                    tituloActividad.text = "Letras escondidas";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 23;
                    tituloActividad.text = "Hidden letters";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                break;

            // Activity 13 uses the world 3 look. Here cajaSugerencias is made visible partway
            // through the bulk list rather than before it. The result is the same, since nothing
            // in between depends on its visibility.
            case 13:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(95, 107, 87, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                cajaSugerencias.gameObject.SetActive(true);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);

                // IDs 24 and 25. Both branches write a key list with the same U, J, M, I, K, comma
                // keys used in activities 9 and 10, and no holder is turned on.
                if (idiomaScript.isESP == true)
                {
                    actividadID = 24;
                    tituloActividad.text = "Te presento Números";
                    cajaSugerencias.text = "Las teclas son:         U:'1'                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 25;
                    tituloActividad.text = "Let's make numbers";
                    cajaSugerencias.text = "The keys are:           U:'1'                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);


                }
                break;
            // Activity 14 is the last case with the world 3 look: no holder turned on, IDs 26 and
            // 27, and the same key list as activity 13.
            case 14:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(false);
                PerkinsBTN.GetComponent<Image>().color = new Color32(109, 121, 101, 255);
                PerkinsTxt.color = new Color32(255, 255, 255, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(95, 107, 87, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                if (idiomaScript.isESP == true)
                {
                    actividadID = 26;
                    tituloActividad.text = "Números escondidos";
                    cajaSugerencias.text = "Las teclas son:         U:'1'                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 27;
                    tituloActividad.text = "Hidden numbers";
                    cajaSugerencias.text = "The keys are:           U:'1'                                      J:'2'                                     M:'3'                                   I:'4'                                       K:'5'                                     ,:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                break;

            // Activity 15 starts the world 4 look: BGPerkins on, Perkins button 227, 246, 236,
            // other buttons 93, 93, 103. The bulk list leaves out maquinaPerkins and
            // maquinaPerkinsENG, which the branch decides.
            case 15:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                // This label colour is the one difference from world case 4's 100, 95, 143. It is
                // shared by all six activities from 15 to 20.
                PerkinsTxt.color = new Color32(71, 71, 80, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish shows maquinaPerkins with ID 28. English shows maquinaPerkinsENG with ID
                // 29 = 2 × (15 − 1) + 1.
                if (idiomaScript.isESP == true)
                {
                    maquinaPerkins.SetActive(true);
                    maquinaPerkinsENG.SetActive(false);
                    actividadID = 28;
                    tituloActividad.text = "Exploración máquina";
                    // From here on, the key lists pair F, D, S, J, K and L with 1 to 6, instead of
                    // the U, J, M, I, K, comma set used in activities 9–14.
                    cajaSugerencias.text = "Las teclas son:         F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    

                }
                if (idiomaScript.isESP == false)
                {
                    actividadID = 29;
                    tituloActividad.text = "Exploration";
                    cajaSugerencias.text = "The keys are:           F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                    maquinaPerkinsENG .SetActive(true);
                    maquinaPerkins.SetActive(false);
                }
                break;

            // Activity 16 uses the world 4 look. Four holders are left out of its bulk list,
            // maquinaPerkinsPtos, puntosEscondidosPkESP, puntosEscondidosPKENG and
            // maquinaPkPtosENG, because this activity shows two of them at once.
            case 16:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                PerkinsTxt.color = new Color32(71, 71, 80, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish turns on maquinaPerkinsPtos and puntosEscondidosPkESP with ID 30.
                // English turns on maquinaPkPtosENG and puntosEscondidosPKENG with ID 31. Each
                // branch turns off the other language's two.
                if (idiomaScript.isESP == true)
                {
                    maquinaPerkinsPtos.SetActive(true);
                    puntosEscondidosPkESP.SetActive(true);
                    puntosEscondidosPKENG.SetActive(false);
                    maquinaPkPtosENG.SetActive(false);
                    actividadID = 30;
                    tituloActividad.text = "Puntos escondidos";
                    cajaSugerencias.text = "Las teclas son:         F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);


                }
                if (idiomaScript.isESP == false)
                {
                    maquinaPerkinsPtos.SetActive(false);
                    puntosEscondidosPKENG.SetActive(true);
                    puntosEscondidosPkESP.SetActive(false);
                    maquinaPkPtosENG.SetActive(true);                
                    actividadID = 31;
                    tituloActividad.text = "Hidden dots";
                    cajaSugerencias.text = "The keys are:           F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                }
                break;

            // Activity 17 uses the world 4 look. The formemosLetrasPK pair and the
            // maquinaPkFormemosLetras pair are left for the branch. No key list is written, so
            // cajaSugerencias keeps its last text.
            case 17:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                PerkinsTxt.color = new Color32(71, 71, 80, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Each language shows its formemosLetrasPK holder together with its
                // maquinaPkFormemosLetras holder, with ID 32 in Spanish and 33 in English.
                if (idiomaScript.isESP == true)
                {
                    formemosLetrasPKESP.SetActive(true);
                    maquinaPkFormemosLetrasESP.SetActive(true);
                    maquinaPkFormemosLetrasENG.SetActive(false);
                    formemosLetrasPKENG.SetActive(false);
                    actividadID = 32;
                    tituloActividad.text = "Formemos letras";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                if (idiomaScript.isESP == false)
                {
                    maquinaPkFormemosLetrasESP.SetActive(false);
                    maquinaPkFormemosLetrasENG.SetActive(true);
                    formemosLetrasPKENG.SetActive(true);
                    formemosLetrasPKESP.SetActive(false);
                    maquinaPerkins.SetActive(false);
                    actividadID = 33;
                    tituloActividad.text = "Let's make letters";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);




                }
                break;
            // Activity 18 uses the world 4 look. The maquinaPKletrasEscondidas and
            // letrasEscondidasPK pairs are left out of the bulk list. maquinaPerkins and
            // maquinaPerkinsENG are hidden at its end instead of in the middle.
            case 18:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                PerkinsTxt.color = new Color32(71, 71, 80, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                maquinaPerkinsENG .SetActive(false);
                maquinaPerkins.SetActive(false);
                // IDs 34 and 35. Each language turns on its maquinaPKletrasEscondidas and
                // letrasEscondidasPK holders and turns off the other language's two. Like activity
                // 17, this case leaves the cajaSugerencias text as it was.
                if (idiomaScript.isESP == true)
                {
                    maquinaPKletrasEscondidasESP.SetActive(true);
                    maquinaPkletrasEscondidasENG.SetActive(false);
                    letrasEscondidasPKESP.SetActive(true);
                    letrasEscondidasPKENG.SetActive(false);
                    actividadID = 34;
                    tituloActividad.text = "Letras Escondidas";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);



                }
                if (idiomaScript.isESP == false)
                {
                    maquinaPKletrasEscondidasESP.SetActive(false);
                    maquinaPkletrasEscondidasENG.SetActive(true);
                    letrasEscondidasPKESP.SetActive(false);
                    letrasEscondidasPKENG.SetActive(true);
                    actividadID = 35;
                    tituloActividad.text = "Hidden Letters";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);


                }
                break;

            // Activity 19 uses the world 4 look. The maquinaPkTePresentoNumeros and
            // formemosNumerosPK pairs are the ones left out of the bulk list.
            case 19:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                PerkinsTxt.color = new Color32(71, 71, 80, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                NumerosEscondidosPKESP.SetActive(false);
                numerosEscondidosPKENG.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkNumerosEscondidosESP.SetActive(false);
                maquinaPkNumerosEscondidosENG.SetActive(false);
                // Spanish gets ID 36 and English 37, each with two holders turned on. Both
                // branches write the F, D, S, J, K, L key list again, so the text leaves behind
                // anything activities 17 and 18 left unchanged.
                if (idiomaScript.isESP == true)
                {
                    maquinaPkTePresentoNumerosESP.SetActive(true);
                    maquinapkTePresentoNumerosENG.SetActive(false);
                    formemosNumerosPKESP.SetActive(true);
                    formemosNumerosPKENG.SetActive(false);
                    actividadID = 36;
                    tituloActividad.text = "Te presento números";
                    cajaSugerencias.text = "Las teclas son:         F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                if (idiomaScript.isESP == false)
                {
                    formemosNumerosPKESP.SetActive(false);
                    formemosNumerosPKENG.SetActive(true);
                    maquinapkTePresentoNumerosENG.SetActive(true);
                    maquinaPkTePresentoNumerosESP.SetActive(false);
                    actividadID = 37;
                    tituloActividad.text = "Let's make numbers";
                    cajaSugerencias.text = "The keys are:           F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                break;
            // Activity 20 is the highest value handled. NumerosEscondidosPKESP,
            // numerosEscondidosPKENG and the maquinaPkNumerosEscondidos pair are left out of its
            // bulk list for the branch.
            case 20:
                BGLetras.gameObject.SetActive(false);
                NumerosBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                letrasTxt.color = new Color32(255, 255, 255, 255);
                BGNumeros.gameObject.SetActive(false);
                LetrasBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                NumerosTxt.color = new Color32(255, 255, 255, 255);
                BGPerkins.gameObject.SetActive(true);
                PerkinsBTN.GetComponent<Image>().color = new Color32(227, 246, 236, 255);
                PerkinsTxt.color = new Color32(71, 71, 80, 255);
                ultimaInstruccionBTN.GetComponent<Image>().color = new Color32(93, 93, 103, 255);
                ultimaInstruccionTxt.color = new Color32(255, 255, 255, 255);
                cajaSugerencias.gameObject.SetActive(true);

                //Activar y desactivar holders
                ComosuenaESP.gameObject.SetActive(false);
                ComosuenaENG.gameObject.SetActive(false);
                tePresentoSonidosLTENG.SetActive(false);
                TepresentoSonidosLT.SetActive(false);
                comoEmpiezaESP.gameObject.SetActive(false);
                comoEmpiezaENG.gameObject.SetActive(false);
                letrasEscondidasLTESP.SetActive(false);
                letrasEscondidasENG.SetActive(false);
                ObjetosEscondidosESP.SetActive(false);
                objetosEscondidosENG.SetActive(false);
                tepresentoNombresLTENG.SetActive(false);
                tepresentoNombresLTESP.SetActive(false);
                NumerosESP.gameObject.SetActive(false);
                NumerosENG.gameObject.SetActive(false);
                numerosEscondidosENG.SetActive(false);
                numerosEscondidosESP.SetActive(false);
                puntosEscondidosPkESP.SetActive(false);
                puntosEscondidosPKENG.SetActive(false);
                maquinaPerkinsPtos.SetActive(false);
                formemosLetrasPKESP.SetActive(false);
                formemosLetrasPKENG.SetActive(false);
                letrasEscondidasPKESP.SetActive(false);
                letrasEscondidasPKENG.SetActive(false);
                formemosNumerosPKESP.SetActive(false);
                formemosNumerosPKENG.SetActive(false);
                maquinaPerkins.SetActive(false);
                maquinaPerkinsENG.SetActive(false);
                maquinaPkPtosENG.SetActive(false);
                maquinaPkFormemosLetrasESP.SetActive(false);
                maquinaPkFormemosLetrasENG.SetActive(false);
                maquinaPKletrasEscondidasESP.SetActive(false);
                maquinaPkletrasEscondidasENG.SetActive(false);
                maquinaPkTePresentoNumerosESP.SetActive(false);
                maquinapkTePresentoNumerosENG.SetActive(false);
                // IDs 38 = 2 × (20 − 1) and 39, the top of the 0–39 range. Each language turns on
                // its NumerosEscondidosPK holder together with its maquinaPkNumerosEscondidos
                // holder.
                if (idiomaScript.isESP == true)
                {
                    numerosEscondidosPKENG.SetActive(false);
                    NumerosEscondidosPKESP.SetActive(true);
                    
                    maquinaPkNumerosEscondidosESP.SetActive(true);
                    maquinaPkNumerosEscondidosENG.SetActive(false);
                    actividadID = 38;
                    tituloActividad.text = "Números escondidos";
                    cajaSugerencias.text = "Las teclas son:         F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);

                }
                if (idiomaScript.isESP == false)
                {
                    maquinaPkNumerosEscondidosESP.SetActive(false);
                    maquinaPkNumerosEscondidosENG.SetActive(true);
                    NumerosEscondidosPKESP.SetActive(false);
                    numerosEscondidosPKENG.SetActive(true);
                    actividadID = 39;
                    tituloActividad.text = "Hidden numbers";
                    cajaSugerencias.text = "The keys are:           F:'1'                                      D:'2'                                     S:'3'                                   J:'4'                                       K:'5'                                     L:'6'";
                    NumerosESP.SetActive(false);
                    NumerosENG.SetActive(false);
                }
                // After this break, nothing else runs this frame. An ActividadActual below 1 or
                // above 20 matches no case, which leaves the world switch's styling on screen and
                // every holder in its last state.
                break;
        }
    }
}
