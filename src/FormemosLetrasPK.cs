/*
 * Runs a braille-writing activity. While it is enabled, each of six configured keys sets one flag
 * in PuntosBool, and Return turns the collected six-flag pattern into a letter, plays that
 * letter's audio and shows its hint text. OnEnable resets the screen through desactivador, plays
 * the intro in the selected language and sets isAnswering. That flag blocks dot input and Return
 * until setAnswering, handed to tareas.Nueva, clears it and re-enables maquinaActividades. Input
 * is also ignored while the credits or help screens are open, and Return is ignored while any of
 * the four dropdowns is open. Each Checkletra call leaves all six flags false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class FormemosLetrasPK : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;

    public Dropdown_UILetras ddLetras;
    public Dropdown_UILetras ddNumeros;
    public Dropdown_UILetras ddBraille;
    public Dropdown_UILetras ddPerkins;

    public Toggle modoLectura;

    public KeyCode[] teclas;

    [Header("Sugerencias")]
    public TMP_Text sugerencias;
    /// <summary>
    /// Indexed like audiosLetras: entry n is the hint for the n-th recognised letter (A = 0, Ñ =
    /// 14, Z = 26), so it needs at least 27 entries.
    /// </summary>
    public string[] sugerenciasFrases;
    /// <summary>
    /// Key names for the six dots, read through Input.GetKeyDown(string). onKeypressed reads
    /// indices 0 to 5, so this array and PuntosBool both need at least six entries.
    /// </summary>
    public string[] letrasCajetin;
    /// <summary>
    /// One flag per dot. A key press only ever turns a flag from false to true, so pressing a dot
    /// twice counts the same as once; only Checkletra clears the flags.
    /// </summary>
    public bool[] PuntosBool;

    /// <summary>
    /// Index of the last dot key seen by onKeypressed; when several dot keys go down in one frame,
    /// the highest index wins.
    /// </summary>
    public int keyPressed;

    /// <summary>
    /// While any of these keys is held as another key goes down, instrucciones[0] is played once
    /// per held key, restarting it each time.
    /// </summary>
    public KeyCode[] letrasDurmiendo;
    public AudioSource[] instrucciones;

    /// <summary>
    /// Needs 28 sources: 0 to 26 for the recognised letters in the order A..N, Ñ, O..Z, and 27 for
    /// an unrecognised pattern.
    /// </summary>
    [Header("Audios")]
    public AudioSource[] audiosLetras;

    public Lang_Selector idioma;

    /// <summary>
    /// True while the intro plays. Update ignores dot keys and Return until setAnswering clears it,
    /// and OnDisable clears it so the next enable plays the intro again.
    /// </summary>
    public bool isAnswering;

    [Header("Actividad Assets")]
    public Image imagenElemento;
    public TMP_Text caracterNombre;
    public TMP_Text caracterPrincipal;
    /// <summary>
    /// A separate field from sugerencias above; the names differ only in case. OnEnable clears this
    /// one, while Checkletra writes to the other.
    /// </summary>
    public TMP_Text Sugerencias;

    public AudioSource audioPrincipal;
    public ActivitySelector introActividad;
    /// <summary>
    /// Key name of the last dot pressed. It is only written to the log and never decides the
    /// letter.
    /// </summary>
    public string PuntoID;
    public string letra;
    /// <summary>
    /// Shared playback channel: Checkletra stops its audioSonando first and then points it at the
    /// letter just played, so the next check or desactivador stops that letter.
    /// </summary>
    public CanalAudioActividades audioMain;
    public maquinaActividades actividadMaquina;

    private void OnEnable()
    {
        tareas.listaTareas.Clear();

        Sugerencias.text = "";
        
        // Runs before the intro check, so earlier audio is stopped, the letter display hidden and
        // maquinaActividades disabled even when no intro plays.
        desactivador();

        // With credits or help open, neither branch runs. No intro plays, isAnswering stays false,
        // and maquinaActividades stays disabled from desactivador, because only setAnswering
        // enables it again.
        if (idioma.isESP == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            introActividad.IntroActividadESP.Play();
            // The clip length in seconds goes with setAnswering; until setAnswering runs,
            // isAnswering stays true and all answer input is blocked.
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnswering);
            isAnswering = true;
        }

        // The isESP tests exclude each other, and the isAnswering flag set above would block this
        // branch anyway, so at most one intro starts per enable.
        if (idioma.isESP == false && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnswering);
            isAnswering = true;
        }
    }

    private void OnDisable()
    {
        // Clearing the flag lets the next enable start a fresh intro.
        isAnswering = false;
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Dot entry needs reading mode off, no intro playing and neither credits nor help open;
        // the Return check below does not look at modoLectura.
        if(Input.anyKeyDown && modoLectura.isOn == false && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            // GetKey tests whether a key is held, so a held key from this list replays the
            // instruction whenever any other key goes down.
            foreach(KeyCode x in letrasDurmiendo)
            {
                if(Input.GetKey(x))
                {
                    instrucciones[0].Play();
                }
            }

            // Runs before the Return check in the same frame, so a dot pressed together with
            // Return is counted in that check.
            onKeypressed();
        }
        
        // Return is refused while any of the four dropdowns is open, so pressing Return inside a
        // menu does not submit the cell.
        if(Input.GetKeyDown(KeyCode.Return) && isAnswering == false && ddBraille.isOpen == false && ddLetras.isOpen == false && ddNumeros.isOpen == false && ddPerkins.isOpen == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
        {
            Checkletra();
        }
    }

    public void onKeypressed()
    {
        // Each dot key only sets its own flag. A frame with the keys at indices 0 and 3 down sets
        // both flags and leaves keyPressed at 3.
        for(int i =0; i <= 5; i++)
        {
            if (Input.GetKeyDown(letrasCajetin[i]))
            {
                keyPressed = i;
                PuntoID = letrasCajetin[i];
                PuntosBool[i] = true;
            }
        }
    }

    public void Checkletra()
    {
        // Stops whatever audioSonando last pointed to, usually the previous letter, before a new
        // one is chosen.
        audioMain.audioSonando.Stop();

        sugerencias.gameObject.SetActive(true);
        // All six on-screen dot buttons return to their off sprites on every submission, whether
        // or not a letter is matched.
        actividadMaquina.boton1.GetComponent<Image>().sprite = actividadMaquina.spriteOff[0];
        actividadMaquina.boton2.GetComponent<Image>().sprite = actividadMaquina.spriteOff[1];
        actividadMaquina.boton3.GetComponent<Image>().sprite = actividadMaquina.spriteOff[2];
        actividadMaquina.boton4.GetComponent<Image>().sprite = actividadMaquina.spriteOff[3];
        actividadMaquina.boton5.GetComponent<Image>().sprite = actividadMaquina.spriteOff[4];
        actividadMaquina.boton6.GetComponent<Image>().sprite = actividadMaquina.spriteOff[5];

        // Each branch needs the exact six-flag pattern, including the unset dots. The patterns
        // follow the six-dot braille alphabet when index i is read as dot i+1; here only index 0
        // gives A.
        if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == false && PuntosBool[3] == false && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "A";

            Debug.Log(PuntoID);
            // Only the flags that were true are cleared, but the others were already false, so the
            // cell ends empty, as in every branch.
            PuntosBool[0] = false;
            audioMain.audioSonando = audiosLetras[0];
            audiosLetras[0].Play();

            sugerencias.text = sugerenciasFrases[0];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == false && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            // Indices 0 and 1 (dots 1 and 2) give B, which uses audio and hint index 1.
            letra = "B";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            audioMain.audioSonando = audiosLetras[1];
            audiosLetras[1].Play();

            sugerencias.text = sugerenciasFrases[1];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            // Indices 0 and 3 (dots 1 and 4, the top row of the cell) give C.
            letra = "C";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[3] = false;
            audioMain.audioSonando = audiosLetras[2];
            audiosLetras[2].Play();

            sugerencias.text = sugerenciasFrases[2];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "D";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[3];
            audiosLetras[3].Play();

            sugerencias.text = sugerenciasFrases[3];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == false && PuntosBool[3] == false && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "E";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[4];
            audiosLetras[4].Play();

            sugerencias.text = sugerenciasFrases[4];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "F";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            audioMain.audioSonando = audiosLetras[5];
            audiosLetras[5].Play();

            sugerencias.text = sugerenciasFrases[5];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "G";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[6];
            audiosLetras[6].Play();

            sugerencias.text = sugerenciasFrases[6];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == false && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "H";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[7];
            audiosLetras[7].Play();

            sugerencias.text = sugerenciasFrases[7];
        }

        else if (PuntosBool[0] == false && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "I";

            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            audioMain.audioSonando = audiosLetras[8];
            audiosLetras[8].Play();

            sugerencias.text = sugerenciasFrases[8];
        }

        else if (PuntosBool[0] == false && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "J";

            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[9];
            audiosLetras[9].Play();

            sugerencias.text = sugerenciasFrases[9];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            // From K to T, index 2 (dot 3) is added to A to J: K is A plus index 2, L is B plus
            // index 2, and so on up to T, which is J plus index 2.
            letra = "K";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            audioMain.audioSonando = audiosLetras[10];
            audiosLetras[10].Play();

            sugerencias.text = sugerenciasFrases[10];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "L";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            audioMain.audioSonando = audiosLetras[11];
            audiosLetras[11].Play();

            sugerencias.text = sugerenciasFrases[11];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "M";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            audioMain.audioSonando = audiosLetras[12];
            audiosLetras[12].Play();

            sugerencias.text = sugerenciasFrases[12];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "N";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[13];
            audiosLetras[13].Play();

            sugerencias.text = sugerenciasFrases[13];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == true)
        {
            // Ñ sits between N and O at index 14, which shifts every later letter's audio and hint
            // index by one: O uses 15 and Z uses 26.
            letra = "Ñ";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[14];
            audiosLetras[14].Play();

            sugerencias.text = sugerenciasFrases[14];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "O";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[15];
            audiosLetras[15].Play();

            sugerencias.text = sugerenciasFrases[15];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "P";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            audioMain.audioSonando = audiosLetras[16];
            audiosLetras[16].Play();

            sugerencias.text = sugerenciasFrases[16];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "Q";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[17];
            audiosLetras[17].Play();

            sugerencias.text = sugerenciasFrases[17];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "R";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[18];
            audiosLetras[18].Play();

            sugerencias.text = sugerenciasFrases[18];
        }

        else if (PuntosBool[0] == false && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == false)
        {
            letra = "S";

            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            audioMain.audioSonando = audiosLetras[19];
            audiosLetras[19].Play();

            sugerencias.text = sugerenciasFrases[19];
        }

        else if (PuntosBool[0] == false && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == false)
        {
            letra = "T";

            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            audioMain.audioSonando = audiosLetras[20];
            audiosLetras[20].Play();

            sugerencias.text = sugerenciasFrases[20];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == false && PuntosBool[5] == true)
        {
            // U, V, X, Y and Z are K, L, M, N and O with index 5 (dot 6) added.
            letra = "U";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[21];
            audiosLetras[21].Play();

            sugerencias.text = sugerenciasFrases[21];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == true && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == false && PuntosBool[5] == true)
        {
            letra = "V";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[22];
            audiosLetras[22].Play();

            sugerencias.text = sugerenciasFrases[22];
        }

        else if (PuntosBool[0] == false && PuntosBool[1] == true && PuntosBool[2] == false && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == true)
        {
            // W is J plus index 5: indices 1, 3, 4 and 5 are set and index 0 is clear.
            letra = "W";

            Debug.Log(PuntoID);
            PuntosBool[1] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[23];
            audiosLetras[23].Play();

            sugerencias.text = sugerenciasFrases[23];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == false && PuntosBool[5] == true)
        {
            letra = "X";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[24];
            audiosLetras[24].Play();

            sugerencias.text = sugerenciasFrases[24];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == true && PuntosBool[4] == true && PuntosBool[5] == true)
        {
            letra = "Y";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[25];
            audiosLetras[25].Play();

            sugerencias.text = sugerenciasFrases[25];
        }

        else if (PuntosBool[0] == true && PuntosBool[1] == false && PuntosBool[2] == true && PuntosBool[3] == false && PuntosBool[4] == true && PuntosBool[5] == true)
        {
            letra = "Z";

            Debug.Log(PuntoID);
            PuntosBool[0] = false;
            PuntosBool[2] = false;
            PuntosBool[4] = false;
            PuntosBool[5] = false;
            audioMain.audioSonando = audiosLetras[26];
            audiosLetras[26].Play();

            sugerencias.text = sugerenciasFrases[26];
        }

        else 
        {
            // Any other pattern, including an empty cell from pressing Return with no dot keys,
            // clears the letter and the hint, plays the source at index 27 and clears all six
            // flags.
            letra = "";
            audioMain.audioSonando = audiosLetras[27];
            audiosLetras[27].Play();

            sugerencias.text = "";

            Debug.Log("ninguna letra");

            PuntosBool[0] = false;
            PuntosBool[1] = false;
            PuntosBool[2] = false;
            PuntosBool[3] = false;
            PuntosBool[4] = false;
            PuntosBool[5] = false;
        }
    }

    private void desactivador()
    {
        actividadMaquina.boton1.GetComponent<Image>().sprite = actividadMaquina.spriteOff[0];
        actividadMaquina.boton2.GetComponent<Image>().sprite = actividadMaquina.spriteOff[1];
        actividadMaquina.boton3.GetComponent<Image>().sprite = actividadMaquina.spriteOff[2];
        actividadMaquina.boton4.GetComponent<Image>().sprite = actividadMaquina.spriteOff[3];
        actividadMaquina.boton5.GetComponent<Image>().sprite = actividadMaquina.spriteOff[4];
        actividadMaquina.boton6.GetComponent<Image>().sprite = actividadMaquina.spriteOff[5];

        // Turning the object off stops any playback on audioPrincipal; turning it back on leaves
        // the object active.
        audioPrincipal.gameObject.SetActive(false);
        audioPrincipal.gameObject.SetActive(true);

        audioMain.audioSonando.Stop();
        // With playingIntro false, a later cambioPista request on CanalAudioActividades stops
        // audioSonando instead of playing it.
        audioMain.playingIntro = false;

        // Stays disabled until setAnswering runs.
        actividadMaquina.GetComponent<maquinaActividades>().enabled = false;

        // Checkletra never shows these three again; it only shows the sugerencias text.
        imagenElemento.gameObject.SetActive(false);
        caracterNombre.gameObject.SetActive(false);
        caracterPrincipal.gameObject.SetActive(false);
    }

    /// <summary>
    /// Public because it is passed to tareas.Nueva as the end-of-intro action. It re-enables the
    /// component that desactivador disabled and opens input again.
    /// </summary>
    public void setAnswering()
    {
        actividadMaquina.GetComponent<maquinaActividades>().enabled = true;
        isAnswering = false;
    }
}
