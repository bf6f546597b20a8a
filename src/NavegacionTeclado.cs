/*
 * Drives a keyboard-only menu: Tab moves a highlight over three world buttons and, once a world's
 * dropdown is open, over that world's activity buttons, while Return opens the highlighted world
 * or starts the highlighted activity. Update reads menuAbierto to decide whether Tab and Return
 * act on worlds (CambioMundoTab, CambioSeleccionMundo, EnterMundoTab) or on activities
 * (CambioActividadTab, CambioSeleccionActividad, EnterActividadTab), and all six share the
 * counters mundoTAB and ActividadTAB. Each highlight change made here stops the clip held by
 * audioPlaying and plays a hover clip from the Spanish or English array, chosen by idioma.isESP.
 * Opening the menu, closing it and starting an activity are passed as callbacks (AbrirMenu,
 * setBusy, CerrarMenu, IntroWaiting) to tareas.Nueva rather than done in place. Starting an
 * activity writes WorldSelection.ActividadActual and worldManager.actividadID, and IntroWaiting
 * then disables every script in _Scripts and enables the one at that index.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using JetBrains.Annotations;

/// <summary>
/// IEventSystemHandler is implemented without any handler methods here; all input is polled with
/// Input.GetKeyDown in Update.
/// </summary>
public class NavegacionTeclado : MonoBehaviour, IEventSystemHandler
{
    /// <summary>
    /// Highlighted world: 0 means none (at start and after IntroWaiting), 1, 2 and 3 are
    /// LetrasBOTON, NumerosBOTON and PerkinsBOTON, and 4 is the value EnterActividadTab turns 3
    /// into before choosing an activity of the third world.
    /// </summary>
    public int mundoTAB = 0;
    /// <summary>
    /// Highlighted activity in the open dropdown: 0 means none, worlds 1 and 3 use 1 to 6 and world
    /// 2 uses 1 and 2; CerrarMenu and IntroWaiting put it back to 0.
    /// </summary>
    public int ActividadTAB = 0;
    /// <summary>
    /// Receives actividadID when an activity is started; IntroWaiting reads it back as the index
    /// into _Scripts.
    /// </summary>
    public WorldSelection worldManager;
    /// <summary>
    /// Only isESP is read: true picks the HoverSoundsESP clip and the even actividadID, false picks
    /// the HoverSoundsENG clip and the odd actividadID one above it.
    /// </summary>
    public Lang_Selector idioma;

    /// <summary>
    /// currentAudio.Stop() is called before currentAudio is replaced, so it has to reference an
    /// AudioSource before the first Tab; afterwards it always holds the latest hover clip.
    /// </summary>
    public AudioLogic audioPlaying;
    /// <summary>
    /// Selects which pair of key handlers Update runs: false for moving between worlds, true for
    /// moving between activities inside the open dropdown.
    /// </summary>
    public bool menuAbierto = false;

    [Header("ElementosActividad")]
    public Image ImagenActividad;
    public TMP_Text CaracterActividad;
    public TMP_Text PalabraActividad;

    /// <summary>
    /// EnterMundoTab sets exactly one of these three isOpen flags for worlds 1 to 3; they are
    /// cleared when Tab runs past a world's last activity or when an activity is started.
    /// </summary>
    [Header("Highlight Botones")]
    [Header("Dropdowns")]

    public Dropdown_UILetras botonLetras;
    public Dropdown_UILetras botonNumeros;
    public Dropdown_UILetras botonPerkins;

    public GameObject bg;

    [Header("Arrays")]
    public MonoBehaviour[] _Scripts;
    /// <summary>
    /// Hover clips by position: 0, 1 and 3 for the three world buttons, then activity + 3 in world
    /// 1, activity + 9 in world 2 and activity + 17 in world 3, so the highest index read is 23.
    /// </summary>
    public AudioSource[] HoverSoundsESP;
    /// <summary>
    /// Same indexing as HoverSoundsESP; read whenever idioma.isESP is false.
    /// </summary>
    public AudioSource[] HoverSoundsENG;


    [Header("Botones")]

    public Button ultimaInstruccion;

    /// <summary>
    /// Selected by CambioSeleccionMundo for mundoTAB 1, 2 and 3 in that order, and by
    /// CambioActividadTab when Tab runs past the last activity of the world before.
    /// </summary>
    public Button LetrasBOTON;
    public Button NumerosBOTON;
    public Button PerkinsBOTON;

    /// <summary>
    /// World 1 activity buttons in Tab order: ActividadTAB 1 selects TepresentoSonidosBTN and each
    /// step selects the next field, up to 6 for objetosEscondidosBTN.
    /// </summary>
    public Button TepresentoSonidosBTN;
    public Button comoSuenaBTN;
    public Button comoEmpiezaBTN;
    public Button tePresentoNombresBTN;
    public Button LetrasEscondidasBTN;
    public Button objetosEscondidosBTN;

    /// <summary>
    /// World 2 activity buttons: ActividadTAB 1 and 2.
    /// </summary>
    public Button tePresentoNumerosBTN;
    public Button NumerosEscondidosBTN;

    /// <summary>
    /// Third world activity buttons in Tab order, ActividadTAB 1 for exploracionMaquinaBTN up to 6
    /// for NumerosEscondidosPKBTN.
    /// </summary>
    public Button exploracionMaquinaBTN;
    public Button puntosEscondidosPKBTN;
    public Button formemosLetrasPKBTN;
    public Button letrasEscondidasPKBTN;
    public Button formemosNumerosPKBTN;
    public Button NumerosEscondidosPKBTN;

    private void Start()
    {
        // Begins with every activity script disabled and the activity image and texts hidden,
        // before any key is read.
        Desactivar();
    }


    // Update is called once per frame
    void Update()
    {
        // The four checks each read menuAbierto on their own and run in this order, so a flag
        // change made inside one block decides whether the later blocks still run in the same
        // frame; Tab is handled before Return.
        if (Input.GetKeyDown(KeyCode.Tab)&& !menuAbierto)
        {
            // The counter is advanced before the selection so CambioSeleccionMundo highlights the
            // new world, not the old one.
            CambioMundoTab();
            CambioSeleccionMundo();


        }
        if (Input.GetKeyDown(KeyCode.Return)&& !menuAbierto)
        {
            // Return with the menu closed opens the highlighted world; menuAbierto itself is set
            // by AbrirMenu, which this hands to tareas.Nueva.
            EnterMundoTab();
        }

        if (Input.GetKeyDown(KeyCode.Tab) && menuAbierto)
        {
            // CambioActividadTab may close the menu and move to the next world;
            // CambioSeleccionActividad then selects nothing, because each of its branches needs
            // menuAbierto to be true, so the world button stays selected.
            CambioActividadTab();
            CambioSeleccionActividad();
            
        }
        if (Input.GetKeyDown(KeyCode.Return) && menuAbierto)
        {
            // Return with the menu open starts the highlighted activity, or only closes the menu
            // when ActividadTAB is 0.
            EnterActividadTab();
        }


        // Keeps ActividadTAB within 0 to 6 if it is set above that anywhere else; the Tab handling
        // already wraps it for worlds 1 to 3.
        if (ActividadTAB > 6)
        {
            ActividadTAB = 0;
        }


    }


    /// <summary>
    /// Steps mundoTAB through 1, 2, 3 and back to 1: 0 becomes 1, 2 becomes 3, and 3 becomes 4 in
    /// the first check and 1 in the second; a 4 left by EnterActividadTab fails the first check and
    /// is reset to 1.
    /// </summary>
    private void CambioMundoTab()
    {
      
       if (mundoTAB <= 3)
        {
            mundoTAB ++;
            
        }
       if (mundoTAB  > 3) { 
            mundoTAB =1; 
            
         }

    }

   /// <summary>
   /// Selects the button for mundoTAB and plays its clip: worlds 1, 2 and 3 use clip indices 0, 1
   /// and 3; with mundoTAB 0 or 4 nothing is selected or played.
   /// </summary>
   private void CambioSeleccionMundo()
    {

        switch (mundoTAB)
        {
            case 1:
                LetrasBOTON.Select();

                // The two language checks are separate ifs on the same flag, so exactly one of
                // them runs; this pattern repeats for every clip below.
                if (idioma.isESP) {

                    // Stopping the old clip before swapping currentAudio keeps two hover clips
                    // from overlapping; the same four steps are used for every selection in this
                    // class.
                    audioPlaying.currentAudio.Stop();
                    audioPlaying.isPlaying = true;
                    audioPlaying.currentAudio = HoverSoundsESP[0];
                    HoverSoundsESP[0].Play(); 
                }
                if (!idioma.isESP)
                {

                    audioPlaying.currentAudio.Stop();
                    audioPlaying.isPlaying = true;
                    audioPlaying.currentAudio = HoverSoundsENG[0];
                    HoverSoundsENG[0].Play(); 
                }



                break;
            case 2:
                NumerosBOTON.Select();

                if (idioma.isESP)
                {

                    audioPlaying.currentAudio.Stop();
                    audioPlaying.isPlaying = true;
                    audioPlaying.currentAudio = HoverSoundsESP[1];
                    HoverSoundsESP[1].Play(); 
                }
                if (!idioma.isESP)
                {

                    audioPlaying.currentAudio.Stop();
                    audioPlaying.isPlaying = true;
                    audioPlaying.currentAudio = HoverSoundsENG[1];
                    HoverSoundsENG[1].Play(); 
                }

                break;
            case 3:
                PerkinsBOTON.Select();

                if (idioma.isESP)
                {

                    audioPlaying.currentAudio.Stop();
                    audioPlaying.isPlaying = true;
                    audioPlaying.currentAudio = HoverSoundsESP[3];
                    HoverSoundsESP[3].Play(); 
                }
                if (!idioma.isESP)
                {

                    audioPlaying.currentAudio.Stop();
                    audioPlaying.isPlaying = true;
                    audioPlaying.currentAudio = HoverSoundsENG[3];
                    HoverSoundsENG[3].Play();
                }
                break;
        }
    }

    /// <summary>
    /// Opens the highlighted world's dropdown and records the world in the static
    /// WorldSelection.MundoActual: 1 and 2 for the first two worlds, 4 for the third.
    /// </summary>
    private void EnterMundoTab()
    {
        // AbrirMenu is handed to tareas.Nueva before the switch for every value of mundoTAB,
        // including 0.
        tareas.Nueva(0.0f, AbrirMenu);
        switch (mundoTAB)
        {
            // Return before any Tab leaves mundoTAB at 0: no dropdown is opened, and setBusy,
            // which clears the flag AbrirMenu sets, is handed to tareas.Nueva after it.
            case 0:
                tareas.Nueva(0.0f, setBusy);
                break;
            case 1:
                botonLetras.isOpen = true;
                botonNumeros.isOpen = false;
                botonPerkins.isOpen = false;
                WorldSelection.MundoActual = 1;
                break;
            case 2:
                botonLetras.isOpen = false;
                botonNumeros.isOpen = true;
                botonPerkins.isOpen = false;
                WorldSelection.MundoActual = 2;
                break;
            case 3:
                botonLetras.isOpen = false;
                botonNumeros.isOpen = false;
                botonPerkins.isOpen = true;
                // The third world is stored as 4, the same number EnterActividadTab gives mundoTAB
                // for it.
                WorldSelection.MundoActual = 4;
                break;
        }
        
    }

    /// <summary>
    /// Advances ActividadTAB inside the open world; when it runs past the world's last activity it
    /// closes that dropdown and the menu and highlights the next world's button, as a closed-menu
    /// Tab would. Example for world 1: Tab at 6 makes it 7, which is over the cap of 6, so it
    /// returns to 0, mundoTAB becomes 2, NumerosBOTON is selected and clip 1 plays. With mundoTAB 0
    /// or 4 nothing changes.
    /// </summary>
    private void CambioActividadTab()
    {
      
        switch (mundoTAB)
        {
            case 1:
                // The <= 6 test lets the value reach 7, so the next check can see the overflow in
                // the same call.
                if (ActividadTAB <= 6)
                {
                    ActividadTAB ++;
                    
                }
                if (ActividadTAB > 6)
                {
                    ActividadTAB = 0;
                    botonLetras.isOpen = false;
                    menuAbierto = false;
                    NumerosBOTON.Select();
                    // mundoTAB is moved forward here rather than through CambioMundoTab, so the
                    // next closed-menu Tab goes on from world 2.
                    mundoTAB = 2;
                    //sonido
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[1];
                        HoverSoundsESP[1].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[1];
                        HoverSoundsENG[1].Play(); 
                    }
                }
                break;

            case 2:
                if(mundoTAB == 2)
                {
                    // World 2 has two activities: Tab at 2 makes 3, which wraps to 0 and moves on
                    // to world 3 with clip 3.
                    if (ActividadTAB <= 2)
                    {
                        ActividadTAB++;
                    }
                    if (ActividadTAB > 2)
                    {
                        ActividadTAB = 0;
                        botonNumeros.isOpen = false;
                        menuAbierto = false;
                        PerkinsBOTON.Select();
                        mundoTAB = 3;
                        //sonido
                        if (idioma.isESP)
                        {

                            audioPlaying.currentAudio.Stop();
                            audioPlaying.isPlaying = true;
                            audioPlaying.currentAudio = HoverSoundsESP[3];
                            HoverSoundsESP[3].Play(); 
                        }
                        if (!idioma.isESP)
                        {

                            audioPlaying.currentAudio.Stop();
                            audioPlaying.isPlaying = true;
                            audioPlaying.currentAudio = HoverSoundsENG[3];
                            HoverSoundsENG[3].Play(); 
                        }
                    }
                }
                break;
            case 3:
                // After the third world's last activity Tab wraps to world 1, selecting
                // LetrasBOTON with clip 0.
                if (ActividadTAB <= 6)
                {
                    ActividadTAB ++;

                }
                if (ActividadTAB > 6)
                {
                    ActividadTAB = 0;
                    botonPerkins.isOpen = false;
                    menuAbierto = false;
                    LetrasBOTON.Select();
                    mundoTAB = 1;
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[0];
                        HoverSoundsESP[0].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[0];
                        HoverSoundsENG[0].Play(); 
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Selects the activity button for the pair (ActividadTAB, mundoTAB) and plays its clip. The
    /// clip index is activity + 3 in world 1 (1 gives 4), activity + 9 in world 2 (2 gives 11) and
    /// activity + 17 in world 3 (6 gives 23). ActividadTAB 0 has no case, so nothing is selected
    /// then.
    /// </summary>
    private void CambioSeleccionActividad()
    {

        switch (ActividadTAB)
        {
            case 1:
                if(mundoTAB == 1 && menuAbierto)
                {
                    TepresentoSonidosBTN.Select();

                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[4];
                        HoverSoundsESP[4].Play();
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[4];
                        HoverSoundsENG[4].Play(); 
                    }
                }
                if(mundoTAB == 2 && menuAbierto)
                {
                   tePresentoNumerosBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[10];
                        HoverSoundsESP[10].Play();
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[10];
                        HoverSoundsENG[10].Play();
                    }

                    break;
                }
                if (mundoTAB == 3 && menuAbierto)
                {
                    exploracionMaquinaBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[18];
                        HoverSoundsESP[18].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[18];
                        HoverSoundsENG[18].Play();
                    }

                    break;
                }
                break;

            case 2:
                if (mundoTAB == 1 && menuAbierto)
                {
                    comoSuenaBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[5];
                        HoverSoundsESP[5].Play();
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[5];
                        HoverSoundsENG[5].Play(); 
                    }

                    
                }
                if (mundoTAB == 2 && menuAbierto)
                {
                    NumerosEscondidosBTN.Select();

                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[11];
                        HoverSoundsESP[11].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[11];
                        HoverSoundsENG[11].Play(); 
                    }

                }
                if (mundoTAB == 3 && menuAbierto)
                {
                   puntosEscondidosPKBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[19];
                        HoverSoundsESP[19].Play();
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[19];
                        HoverSoundsENG[19].Play(); 
                    }

                    break;
                }
                break;

                // World 2 has only two activities, so cases 3 to 6 test worlds 1 and 3 only.
                case 3:
                if (mundoTAB == 1 && menuAbierto)
                {
                    comoEmpiezaBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[6];
                        HoverSoundsESP[6].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[6];
                        HoverSoundsENG[6].Play(); 
                    }


                }
                if (mundoTAB == 3 && menuAbierto)
                {
                   formemosLetrasPKBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[20];
                        HoverSoundsESP[20].Play();
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[20];
                        HoverSoundsENG[20].Play();
                    }

                    break;
                }
                break;
                case 4:
                if (mundoTAB == 1 && menuAbierto)
                {
                    tePresentoNombresBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[7];
                        HoverSoundsESP[7].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[7];
                        HoverSoundsENG[7].Play();
                    }

                }
                if (mundoTAB == 3 && menuAbierto)
                {
                    letrasEscondidasPKBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[21];
                        HoverSoundsESP[21].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[21];
                        HoverSoundsENG[21].Play(); 
                    }

                    break;
                }
                    break;

            case 5:
                if (mundoTAB == 1 && menuAbierto)
                {
                    LetrasEscondidasBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[8];
                        HoverSoundsESP[8].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[8];
                        HoverSoundsENG[8].Play();
                    }

                }
                if (mundoTAB == 3 && menuAbierto)
                {
                    formemosNumerosPKBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[22];
                        HoverSoundsESP[22].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[22];
                        HoverSoundsENG[22].Play(); 
                    }

                    break;
                }
                break;

            case 6:
                if (mundoTAB == 1 && menuAbierto)
                {
                    objetosEscondidosBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[9];
                        HoverSoundsESP[9].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[9];
                        HoverSoundsENG[9].Play(); 
                    }

                }
                if (mundoTAB == 3 && menuAbierto)
                {
                    NumerosEscondidosPKBTN.Select();
                    if (idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsESP[23];
                        HoverSoundsESP[23].Play(); 
                    }
                    if (!idioma.isESP)
                    {

                        audioPlaying.currentAudio.Stop();
                        audioPlaying.isPlaying = true;
                        audioPlaying.currentAudio = HoverSoundsENG[23];
                        HoverSoundsENG[23].Play(); 
                    }

                    break;
                }
                break;
        }
    }


    /// <summary>
    /// Starts the highlighted activity: hands CerrarMenu to tareas.Nueva, sets the static
    /// WorldSelection.ActividadActual and worldManager.actividadID, clears the dropdown flags, and
    /// hands IntroWaiting to tareas.Nueva to enable the matching script.
    /// </summary>
    private void EnterActividadTab()
    {

        tareas.Nueva(0.0f, CerrarMenu);
        // The third world is turned into 4 before the switch, so an activity picked there takes
        // the mundoTAB == 4 branches, matching the MundoActual value 4 set by EnterMundoTab.
        if (mundoTAB == 3)
        {
            mundoTAB = 4;
        }
        switch (ActividadTAB)
        {
            
            // Return with no activity highlighted only clears menuAbierto; the dropdown isOpen
            // flags keep their values.
            case 0:
                menuAbierto = false;
                break;
            // Numbering used below: world 1 activity n gets ActividadActual n and actividadID
            // 2(n-1) in Spanish or 2(n-1)+1 in English; world 2 gets 6+n and 10+2n or 11+2n; the
            // third world, as mundoTAB 4, gets 14+n and 26+2n or 27+2n. Example: third world
            // activity 3 in English gives ActividadActual 17 and actividadID 33.
            case 1:

                if (mundoTAB == 1)
                {
                    WorldSelection.ActividadActual = 1;
                    Debug.Log("cambiandoActividad1");
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 0;
                        // IntroWaiting is handed to tareas.Nueva in both language branches; only
                        // actividadID differs between them.
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 1;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if(mundoTAB == 2){
                    WorldSelection.ActividadActual = 7;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 12;
                            tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 13;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 3)
                {
                    WorldSelection.ActividadActual = 9;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 16;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 17;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                // Reached for the third world because of the remap to 4 above; world 1 activity 1
                // leads here to ActividadActual 15 and actividadID 28 or 29.
                if (mundoTAB == 4)
                {
                    WorldSelection.ActividadActual = 15;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 28;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 29;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                break;

            case 2:
                if (mundoTAB == 1)
                {
                    
                    WorldSelection.ActividadActual = 2;
                     Debug.Log("cambiandoActividad2");
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP) { 
                        worldManager.actividadID = 2;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 3;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if(mundoTAB == 2)
                {
                    WorldSelection.ActividadActual = 8;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 14;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 15;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 3)
                {
                    WorldSelection.ActividadActual = 10;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 18;
                        tareas.Nueva(12.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 19;
                        tareas.Nueva(12.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 4)
                {
                    WorldSelection.ActividadActual = 16;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    // This branch passes a nonzero first argument to tareas.Nueva, and the two
                    // languages differ: 12.0f for Spanish and 11.0f for English.
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 30;
                        tareas.Nueva(12.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 31;
                        tareas.Nueva(11.0f, IntroWaiting);
                    }
                }
                break;

            case 3:
                if (mundoTAB == 1)
                {
                    WorldSelection.ActividadActual = 3;
                    menuAbierto = false;
                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 4;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 5;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 3)
                {
                    WorldSelection.ActividadActual = 11;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 20;
                        tareas.Nueva(9.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 21;
                        tareas.Nueva(9.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 4)
                {
                    WorldSelection.ActividadActual = 17;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    // Activity 3 of this world also passes a nonzero first argument, 9.0f, the
                    // same for both languages.
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 32;
                        tareas.Nueva(9.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 33;
                        tareas.Nueva(9.0f, IntroWaiting);
                    }
                }
                break;
            case 4:
                if (mundoTAB == 1)
                {
                    WorldSelection.ActividadActual = 4;
                    menuAbierto = false;
                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 6;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 7;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 3)
                {
                    WorldSelection.ActividadActual = 12;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 22;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 23;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 4)
                {
                    WorldSelection.ActividadActual = 18;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 34;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 35;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                break;
            case 5:
                if (mundoTAB == 1)
                {
                    WorldSelection.ActividadActual = 5;
                    menuAbierto = false;
                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 8;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 9;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 3)
                {
                    WorldSelection.ActividadActual = 13;
                    menuAbierto = false;
                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 24;
                        tareas.Nueva(10.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 25;
                        tareas.Nueva(10.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 4)
                {
                    WorldSelection.ActividadActual = 19;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    // Activity 5 of this world passes 8.0f to tareas.Nueva in both languages.
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 36;
                        tareas.Nueva(8.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 37;
                        tareas.Nueva(8.0f, IntroWaiting);
                    }
                }
                break;
            case 6:
                if (mundoTAB == 1)
                {
                    WorldSelection.ActividadActual = 6;
                    menuAbierto = false;
                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 10;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 11;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 3)
                {
                    WorldSelection.ActividadActual = 14;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 26;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 27;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                if (mundoTAB == 4)
                {
                    WorldSelection.ActividadActual = 20;
                    menuAbierto = false;

                    botonLetras.isOpen = false;
                    botonNumeros.isOpen = false;
                    botonPerkins.isOpen = false;
                    if (idioma.isESP)
                    {
                        worldManager.actividadID = 38;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                    if (!idioma.isESP)
                    {
                        worldManager.actividadID = 39;
                        tareas.Nueva(0.0f, IntroWaiting);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Puts the scene back in its no-activity state: empties tareas.listaTareas, hides the activity
    /// image and texts, and disables every script in _Scripts. It runs from Start and from
    /// IntroWaiting, so each time an activity starts, tareas.listaTareas is emptied too.
    /// </summary>
    private void Desactivar()
    {
        tareas.listaTareas.Clear();

        ImagenActividad.gameObject.SetActive(false);
        CaracterActividad.gameObject.SetActive(false);
        PalabraActividad.gameObject.SetActive(false);
        // The log call sits inside the loop, so it prints once for each script.
        foreach (var script  in _Scripts)
        {
            script.enabled = false;
            Debug.Log("Desactivando todas las actividades");
        }
    }

    /// <summary>
    /// Runs through tareas.Nueva after an activity is chosen: it resets both counters to 0, so the
    /// next closed-menu Tab starts again at world 1 and Return before that takes EnterMundoTab's
    /// case 0.
    /// </summary>
    public void IntroWaiting()
    {
        mundoTAB = 0;
        ActividadTAB = 0;
        // Clearing the EventSystem selection removes the keyboard highlight left on the activity
        // button.
        EventSystem.current.SetSelectedGameObject(null);
        Debug.Log("activando scripts");
        // Disabling everything before enabling one leaves at most one activity script enabled.
        Desactivar();
        // Each pass enables the same entry, _Scripts[worldManager.actividadID]; with an empty
        // _Scripts the body never runs and nothing is enabled.
        foreach(var script in _Scripts)
        {
            _Scripts[worldManager.actividadID].enabled =true;
        }

    }

    /// <summary>
    /// Clears menuAbierto; handed to tareas.Nueva only by EnterMundoTab when no world is
    /// highlighted.
    /// </summary>
    private void setBusy()
    {
        menuAbierto = false;
    }

    /// <summary>
    /// Handed to tareas.Nueva by EnterMundoTab; once it runs, Update sends Tab and Return to the
    /// activity handlers.
    /// </summary>
    private void AbrirMenu()
    {
        menuAbierto = true;
    }

    /// <summary>
    /// Resetting ActividadTAB makes the next opened dropdown start with no activity highlighted, so
    /// its first Tab lands on activity 1.
    /// </summary>
    public void CerrarMenu()
    {
        menuAbierto = false;
        ActividadTAB = 0;
    }
}
