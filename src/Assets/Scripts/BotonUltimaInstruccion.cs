/*
 * Replays the current instruction of whichever activity is active when the last-instruction button
 * is clicked. Start wires activarBoton to the button's onClick, and the handler switches on
 * worldManager.actividadID, where even IDs use the Spanish components and odd IDs the English
 * ones. Nothing happens while that activity's isAnswering is true. Depending on the activity, the
 * handler restarts the shared intro clip, asks the activity to replay its own prompt, or plays the
 * stored clip for the current correct key, in two cases as a chain of PlayDelayed calls timed from
 * clip lengths.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonUltimaInstruccion : MonoBehaviour
{
    public Button UltimaInstruccionBTN;
    /// <summary>
    /// Holds audioSonando, the clip that rePlayAudio restarts; its length is also passed along in
    /// the formemos cases.
    /// </summary>
    public AuLogic_IntroActividades audioIntroActividades;
    public Lang_Selector idioma;
    public tasManager_ShowWait taskManager;
    /// <summary>
    /// Its actividadID alone selects the switch branch in activarBoton.
    /// </summary>
    public WorldSelection worldManager;
     [Header("Scripts Actividades Preguntas")]
    public _actividadTePresentoSonidosLT tePresentoSonidosESP;
    public _actividadTePresentoSonidosLT tePresentoSonidosENG;
    public _ActividadPreguntasLetras ComosuenaEsp;
    public _ActividadPreguntasLetras ComosuenaEng;
    public ActividadComoEmpieza comoEmpiezaESP;
    public ActividadComoEmpieza comoEmpiezaENG;
    public _actividadTePresentoSonidosLT tepresentoNombresESP;
    public _actividadTePresentoSonidosLT tepresentoNombresENG;
    public _LetrasEscondidasLT letrasEscondidasESP;
    public _LetrasEscondidasLT letrasEscondidasENG;
    public _ActividadObjetosEscondidos objetosEscondidosESP;
    public _ActividadObjetosEscondidos objetosEscondidosENG;
    /// <summary>
    /// Lookup tables that the hidden-letters and hidden-objects cases query with the activity's
    /// keyString and randomPicker to fetch the clips for the current item.
    /// </summary>
    public HashtableLetras HTletrasEscondidasESP;
    public HashtableLetras htLetrasEscondidasENG;
    public HashtableLetras htObjEscondidosESP;
    public HashtableLetras htObjEscondidosENG;
    public keyboardMappingTest TePresentoNumerosESP;
    public keyboardMappingTest TePresentoNumerosENG;
    public _actividadNumerosEscondidos NumerosEscondidosESP;
    public _actividadNumerosEscondidos NumerosEscondidosENG;
    public _actividadExploracionCajetin CajetinESP;
    public _actividadExploracionCajetin CajetinENG;
    public _PuntosEscondidosBR PtosEscondidosBRESP;
    public _PuntosEscondidosBR ptosEscondidosBRENG;
    public _actividadExploracionMaquina MaquinaESP;
    public _actividadExploracionMaquina MaquinaENG;
    public _PuntosEscondidosBR ptosEscondidosPKESP;
    public _PuntosEscondidosBR ptosEscondidosPKENG;
    public FormemosLetrasPK fmLetrasPKESP;
    public FormemosLetrasPK fmLetrasPKENG;
    /// <summary>
    /// Machine components paired with the formemos activities; their isAnswering is set together
    /// with the activity's own when the instruction replays.
    /// </summary>
    public maquinaActividades maqFmLetrasPKESP;
    public maquinaActividades maqFmLetrasPKENG;
    public LetrasEscondidasPK letrasEscondidasPKESP;
    public LetrasEscondidasPK letrasEscondidasPKENG;
    public FormemosNumerosPK fmNumerosPKESP;
    public FormemosNumerosPK fmNumerosPKENG;
    public maquinaActividades maqFmNumerosPKESP;
    public maquinaActividades maqFmNumerosPKENG;
    public NumerosEscondidosPK numerosEscondidosPKESP;
    public NumerosEscondidosPK numerosEscondidosPKENG;
    


    // Start is called before the first frame update
    void Start()
    {
        // Hooks activarBoton to onClick once, when the component starts; clicks before Start runs
        // do not reach it.
        UltimaInstruccionBTN.GetComponent<Button>().onClick.AddListener(activarBoton);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// AudioSource.Play on a clip that is already playing restarts it from the beginning instead of
    /// layering a second copy.
    /// </summary>
    void rePlayAudio() {
        audioIntroActividades.audioSonando.Play();
    }

    /// <summary>
    /// Every case first checks the activity's isAnswering and does nothing when it is true, so
    /// clicks during the answer phase are ignored.
    /// </summary>
    void activarBoton() {
        switch (worldManager.actividadID) {
            // IDs 0 and 1 only restart the intro clip.
            case 0:
                if (!tePresentoSonidosESP.isAnswering)
                {
                    rePlayAudio();
                }
                break;
            case 1:

                if (!tePresentoSonidosENG.isAnswering)
                {
                    rePlayAudio();
                }
                break;
            // IDs 2 and 3 hand the replay to the activity's own playSonidoLetra.
            case 2:

                
                if (!ComosuenaEsp.isAnswering) { 
                    ComosuenaEsp.playSonidoLetra();
                }
                break;
            case 3:

                if (!ComosuenaEng.isAnswering)
                {
                    ComosuenaEng.playSonidoLetra();
                }
                    break;
            // IDs 4 and 5 use the activity's playAudioPalabra.
            case 4:

                if (!comoEmpiezaESP.isAnswering) { 
                    comoEmpiezaESP.playAudioPalabra();
                }
                break;
            case 5:
                //comoEmpieza
                if (!comoEmpiezaENG.isAnswering)
                {
                    comoEmpiezaENG.playAudioPalabra();
                }
                break;
            // IDs 6 and 7 reuse the _actividadTePresentoSonidosLT type and restart the intro clip.
            case 6:

                if (!tepresentoNombresESP.isAnswering)
                {
                    rePlayAudio();
                }
                break;
            case 7:
                if (!tepresentoNombresENG.isAnswering)
                {
                    rePlayAudio();
                }
                break;
            // Chains four clips on one timeline measured from the click: instruction 8 at 0, the
            // letter sound at L8+0.5, instruction 1 at L8+Ls+1 and the word at L8+Ls+1.5. With L8
            // = 2 s and Ls = 1 s, the starts are 0, 2.5, 4 and 4.5 s. The letter and word are
            // looked up with the same keyString and randomPicker, so they belong to the current
            // item.
            case 8:
                if (!letrasEscondidasESP.isAnswering)
                {
                    letrasEscondidasESP.audioInstrucciones[8].Play();
                    HTletrasEscondidasESP.getsonidoLetra(letrasEscondidasESP.keyString, letrasEscondidasESP.randomPicker).PlayDelayed(letrasEscondidasESP.audioInstrucciones[8].clip.length + 0.5f);
                    letrasEscondidasESP.audioInstrucciones[1].PlayDelayed(letrasEscondidasESP.audioInstrucciones[8].clip.length + HTletrasEscondidasESP.getsonidoLetra(letrasEscondidasESP.keyString, letrasEscondidasESP.randomPicker).clip.length + 1f);
                    HTletrasEscondidasESP.getAudioPalabra( letrasEscondidasESP.keyString, letrasEscondidasESP.randomPicker).PlayDelayed(letrasEscondidasESP.audioInstrucciones[8].clip.length + HTletrasEscondidasESP.getsonidoLetra(letrasEscondidasESP.keyString, letrasEscondidasESP.randomPicker).clip.length + 1.5f);
                }
                break;
            // The same chain for English, using the English table.
            case 9:
                if (!letrasEscondidasENG.isAnswering)
                {
                    letrasEscondidasENG.audioInstrucciones[8].Play();
                    htLetrasEscondidasENG.getsonidoLetra(letrasEscondidasENG.keyString, letrasEscondidasENG.randomPicker).PlayDelayed(letrasEscondidasENG.audioInstrucciones[8].clip.length + 0.5f);
                    letrasEscondidasENG.audioInstrucciones[1].PlayDelayed(letrasEscondidasENG.audioInstrucciones[8].clip.length + htLetrasEscondidasENG.getsonidoLetra(letrasEscondidasENG.keyString, letrasEscondidasENG.randomPicker).clip.length + 1f);
                    htLetrasEscondidasENG.getAudioPalabra(letrasEscondidasENG.keyString, letrasEscondidasENG.randomPicker).PlayDelayed(letrasEscondidasENG.audioInstrucciones[8].clip.length + htLetrasEscondidasENG.getsonidoLetra(letrasEscondidasENG.keyString, letrasEscondidasENG.randomPicker).clip.length + 1.5f);
                }
                break;
            // Objects chain: the article at 0, the word at La+0.5 and the getEscondido clip at
            // La+Lw+1. For example, La = 0.8 and Lw = 1.2 give starts of 0, 1.3 and 3.0 s.
            case 10:
                if (!objetosEscondidosESP.isAnswering) {
                    htObjEscondidosESP.getArticulo(objetosEscondidosESP.keyString, objetosEscondidosESP.randomPicker).Play();
                    htObjEscondidosESP.getAudioPalabra(objetosEscondidosESP.keyString, objetosEscondidosESP.randomPicker).PlayDelayed(htObjEscondidosESP.getArticulo(objetosEscondidosESP.keyString, objetosEscondidosESP.randomPicker).clip.length + 0.5f);
                    htObjEscondidosESP.getEscondido(objetosEscondidosESP.keyString, objetosEscondidosESP.randomPicker).PlayDelayed(htObjEscondidosESP.getAudioPalabra(objetosEscondidosESP.keyString, objetosEscondidosESP.randomPicker).clip.length + htObjEscondidosESP.getArticulo(objetosEscondidosESP.keyString, objetosEscondidosESP.randomPicker).clip.length + 1f);
                }
                break;
            // The same chain for English.
            case 11:
                if (!objetosEscondidosENG.isAnswering) {
                    htObjEscondidosENG.getArticulo(objetosEscondidosENG.keyString, objetosEscondidosENG.randomPicker).Play();
                    htObjEscondidosENG.getAudioPalabra(objetosEscondidosENG.keyString, objetosEscondidosENG.randomPicker).PlayDelayed(htObjEscondidosENG.getArticulo(objetosEscondidosENG.keyString, objetosEscondidosENG.randomPicker).clip.length + 0.5f);
                    htObjEscondidosENG.getEscondido(objetosEscondidosENG.keyString, objetosEscondidosENG.randomPicker).PlayDelayed(htObjEscondidosENG.getAudioPalabra(objetosEscondidosENG.keyString, objetosEscondidosENG.randomPicker).clip.length + htObjEscondidosENG.getArticulo(objetosEscondidosENG.keyString, objetosEscondidosENG.randomPicker).clip.length + 1f);
                }
                break;
            // IDs 12 and 13 restart the intro clip.
            case 12:

                if (!TePresentoNumerosESP.isAnswering) { 
                    rePlayAudio();
                }
                break;
            case 13:

                if (!TePresentoNumerosENG.isAnswering) { 
                    rePlayAudio();
                }
                break;
            // IDs 14 and 15 play the number-name clip stored under keyCorrecta, the key of the
            // current answer.
            case 14:

                if (!NumerosEscondidosESP.isAnswering) { 
                    NumerosEscondidosESP.audiosNombreNumeros[NumerosEscondidosESP.keyCorrecta].Play();
                }
                break;
            case 15:

                if (!NumerosEscondidosENG.isAnswering) { 
                    NumerosEscondidosENG.audiosNombreNumeros[NumerosEscondidosENG.keyCorrecta].Play();
                }
                break;
            // IDs 16 and 17 restart the intro clip.
            case 16:
                if (!CajetinESP.isAnswering) { 
                    rePlayAudio();
                }
                break;
            case 17:
                if (!CajetinENG.isAnswering) { 
                    rePlayAudio();
                }
                break;
            // IDs 18 and 19 play the dots clip stored under keyCorrecta.
            case 18:
                if (!PtosEscondidosBRESP.isAnswering) { 
                    PtosEscondidosBRESP.audiosPuntos[PtosEscondidosBRESP.keyCorrecta].Play();
                }
                break;
            case 19:
                if (!ptosEscondidosBRENG.isAnswering) { 
                    ptosEscondidosBRENG.audiosPuntos[ptosEscondidosBRENG.keyCorrecta].Play();
                }
                break;
            // Numbering jumps from 19 to 28; IDs 28 and 29 restart the intro clip.
            case 28:
                if (!MaquinaESP.isAnswering) { 
                    rePlayAudio();
                }
                break;
            case 29:
                if (!MaquinaENG.isAnswering) { 
                    rePlayAudio();
                }
                break;
            // IDs 30 and 31 reuse the _PuntosEscondidosBR type with its own keyCorrecta.
            case 30:
                if (!ptosEscondidosPKESP.isAnswering) { 
                    ptosEscondidosPKESP.audiosPuntos[ptosEscondidosPKESP.keyCorrecta].Play();
                }
                break;
            case 31:
                if (!ptosEscondidosPKENG.isAnswering) { 
                ptosEscondidosPKENG.audiosPuntos[ptosEscondidosPKENG.keyCorrecta].Play();
                }
                break;
            // Sets isAnswering on both the activity and its machine before replaying, so a second
            // click while the clip plays is stopped by the guard. tareas.Nueva then receives the
            // intro clip's length together with each component's setAnswering.
            case 32:
                if (!fmLetrasPKESP.isAnswering)
                {
                    fmLetrasPKESP.isAnswering = true;
                    maqFmLetrasPKESP.isAnswering = true;
                    rePlayAudio();
                    tareas.Nueva(audioIntroActividades.audioSonando.clip.length, fmLetrasPKESP.setAnswering);
                    tareas.Nueva(audioIntroActividades.audioSonando.clip.length, maqFmLetrasPKESP.setAnswering);
                }
                break;
            // English counterpart of ID 32 with the same locking and tareas.Nueva calls.
            case 33:
                if (!fmLetrasPKENG.isAnswering)
                {
                fmLetrasPKENG.isAnswering = true;
                maqFmLetrasPKENG.isAnswering = true;
                rePlayAudio();
                tareas.Nueva(audioIntroActividades.audioSonando.clip.length, fmLetrasPKENG.setAnswering);
                tareas.Nueva(audioIntroActividades.audioSonando.clip.length, maqFmLetrasPKENG.setAnswering);
                }
                break;
            // IDs 34 and 35 play the letter clip stored under keyCorrecta.
            case 34:
                //pedir el nombre de la letra
                if (!letrasEscondidasPKESP.isAnswering)
                {
                letrasEscondidasPKESP.audiosLetras[letrasEscondidasPKESP.keyCorrecta].Play();
                }
                break;
            case 35:
                //pedir el nombre de la letra
                if (!letrasEscondidasPKENG.isAnswering)
                {
                letrasEscondidasPKENG.audiosLetras[letrasEscondidasPKENG.keyCorrecta].Play();
                }
                break;
            // The numbers version of the formemos locking, with the same steps as ID 32.
            case 36:
                if (!fmNumerosPKESP.isAnswering)
                {
                    fmNumerosPKESP.isAnswering = true;
                    maqFmNumerosPKESP.isAnswering = true;
                    rePlayAudio();
                    tareas.Nueva(audioIntroActividades.audioSonando.clip.length, fmNumerosPKESP.setAnswering);
                    tareas.Nueva(audioIntroActividades.audioSonando.clip.length, maqFmNumerosPKESP.setAnswering);
                }
                break;
            case 37:
                //pedir el numero
                if (!fmNumerosPKENG.isAnswering)
                {
                    fmNumerosPKENG.isAnswering = true;
                    maqFmNumerosPKENG.isAnswering = true;
                    rePlayAudio();
                    tareas.Nueva(audioIntroActividades.audioSonando.clip.length, fmNumerosPKENG.setAnswering);
                    tareas.Nueva(audioIntroActividades.audioSonando.clip.length, maqFmNumerosPKENG.setAnswering);
                }
                break;
            // IDs 38 and 39 play the number-name clip under keyCorrecta.
            case 38:
                //pedir el nombre del num
                if (!numerosEscondidosPKESP.isAnswering)
                {
                numerosEscondidosPKESP.NumerosNombres[numerosEscondidosPKESP.keyCorrecta].Play();
                }
                break;
            case 39:
                //pedir el nombre del num 
                if (!numerosEscondidosPKENG.isAnswering) { 
                    numerosEscondidosPKENG.NumerosNombres[numerosEscondidosPKENG.keyCorrecta].Play();
                }
                break;
            // IDs with no case, including 20 to 27, end here and the click has no effect.
            default:
                break;
        }
    }
}
