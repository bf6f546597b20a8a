/*
 * Runs a braille drill: a letter's audio plays, the player presses keys to raise dots of a six-dot
 * cell, and Enter checks the pattern. OnEnable resets the cell and plays an intro. It then passes
 * setAnswering and RandomLetra to tareas.Nueva with the intro length as delay, and RandomLetra
 * picks the target index keyCorrecta and clears isAnswering so Update accepts input. onKeypressed
 * collects dots in PuntosBool, CheckLetra turns them into an index in keyPressed, and Update
 * compares that index with keyCorrecta. A wrong answer queues getPuntosCorrectos, which lights the
 * correct dots one by one before the next RandomLetra, and isAnswering is the shared gate that
 * locks input while audio and feedback run.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class LetrasEscondidasPK : MonoBehaviour {

	public PantallaAyudascript ayuda;
	public PantallasAyuda creditos;
	public Dropdown_UILetras ddLetras;
	public Dropdown_UILetras ddNumeros;
	public Dropdown_UILetras ddBraille;
	public Dropdown_UILetras ddPerkins;
	/// <summary>
	/// Input gate: while true, Update ignores all keys. OnEnable, CheckLetra, setAnswering and
	/// getPuntosCorrectos set it; RandomLetra and OnDisable clear it.
	/// </summary>
	public bool isAnswering;
	public ActivitySelector introActividad;
	public AudioSource AudioMain;
	public CanalAudioActividades audioLogic;
	/// <summary>
	/// Extra seconds before the next letter after a wrong answer; OnEnable sets it to 7 on the
	/// English path, while the Spanish path keeps whatever value it already holds.
	/// </summary>
	public float waitTime;
	public Toggle modoLectura;
	/// <summary>
	/// Target letter index 0–26, in the same order as CheckLetra's table (A=0 … N=13, Ñ=14, O=15 …
	/// Z=26); it indexes audiosLetras and sugerenciasFrases, so both need at least 27 entries.
	/// </summary>
	public int keyCorrecta;
	/// <summary>
	/// onKeypressed sets it to the raw dot index 0–5; CheckLetra then overwrites it with the
	/// decoded letter index, or with -1 when no letter matches.
	/// </summary>
	public int keyPressed;
	/// <summary>
	/// Pressing one of these keys during input also plays Instrucciones[6]; the press still goes on
	/// to onKeypressed.
	/// </summary>
	public KeyCode[] letrasDurmiendo;
	public KeyCode[] teclas;
	/// <summary>
	/// Key names for dots 1–6, read with Input.GetKeyDown(string); at least six entries are needed.
	/// </summary>
	public string[] letrasCajetin;
	/// <summary>
	/// Dots raised so far, index i standing for dot i+1; filled by onKeypressed and left all false
	/// by every branch of CheckLetra.
	/// </summary>
	public bool[] PuntosBool;
	public Image[] partesCajetin;
	public Sprite[] spritesOn;
	public Sprite[] spriteOff;
	/// <summary>
	/// Key name of the last dot pressed; CheckLetra only logs it.
	/// </summary>
	public string PuntoID;
	public string letra;
	public maquinaActividades actividadCajetin;
	public Lang_Selector idioma;

	[Header("Sugerencias")]
	public TMP_Text sugerenciasCuadro;
	public string[] sugerenciasFrases;

	[Header("Audios Numeros")]
	public AudioSource[] audiosLetras;
	public AudioSource[] Instrucciones;
	public AudioSource[] NumerosNombres;

	[Header("Elementos Actividad")]
	public Image currentImage;
	public TMP_Text currentText;
	public TMP_Text currentCaracterPrincipal;
	public TMP_Text Sugerencias;

	/// <summary>
	/// Clears tareas.listaTareas first, so only the callbacks queued below remain pending, and
	/// resets cell and audio before the intro starts.
	/// </summary>
	void OnEnable () {
		tareas.listaTareas.Clear ();
		desactivador ();
		Sugerencias.text = "";

		// The intro runs only when input is not already open and neither the credits nor the help
		// screen is showing; isAnswering stays true until the queued RandomLetra clears it.
		if (idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta) {
			introActividad.IntroActividadESP.Play ();
			// Both callbacks get the same delay, the intro clip length; RandomLetra is the one
			// that opens input.
			tareas.Nueva (introActividad.IntroActividadESP.clip.length, setAnswering);
			tareas.Nueva (introActividad.IntroActividadESP.clip.length, RandomLetra);
			isAnswering = true;
		}

		if (!idioma.isESP && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta) {
			// Only the English path sets waitTime.
			waitTime = 7f;
			introActividad.IntroActividadENG.Play ();
			tareas.Nueva (introActividad.IntroActividadENG.clip.length, setAnswering);
			tareas.Nueva (introActividad.IntroActividadENG.clip.length, RandomLetra);
			isAnswering = true;
		}
	}

	/// <summary>
	/// Clearing isAnswering here lets the next OnEnable play the intro again, since its checks
	/// require isAnswering to be false.
	/// </summary>
	void OnDisable () {
		tareas.listaTareas.Clear ();
		isAnswering = false;
		Debug.Log ("limpiando lista puntos correctos");
	}

	void Start () {
	}

	void Update () {
		// anyKeyDown is true for every key, so onKeypressed runs on any press and does its own
		// filtering for the six dot keys.
		if (Input.anyKeyDown && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta) {
			foreach (KeyCode key in letrasDurmiendo) {
				if (Input.GetKey (key)) {
						 audioLogic.audioSonando = Instrucciones [6];
						 Instrucciones[6].Play();
				}
			}

			onKeypressed ();
		}

		// Enter submits the cell. Disabling maquinaActividades here, and CheckLetra setting
		// isAnswering, lock input until RandomLetra runs.
		if (Input.GetKeyDown (KeyCode.Return) && !isAnswering && !creditos.CreditosAbierto && !ayuda.ayudaAbierta) {

			actividadCajetin.GetComponent<maquinaActividades>().enabled=false;
			CheckLetra ();

			if (keyPressed == keyCorrecta) {
				Debug.Log ("Correcto");
				// Random.Range with ints excludes the upper bound, so one of Instrucciones 0, 1 or
				// 2 plays.
				int randomPicker = Random.Range(0,3);
				Instrucciones[randomPicker].Play();
				audioLogic.audioSonando = audiosLetras [keyCorrecta];
				// The letter audio starts 1 s after the feedback clip, and the next letter comes
				// at feedback + letter + 1.5 s, i.e. 0.5 s after both end. For example, a 2 s clip
				// and a 1 s letter give a next letter at 4.5 s.
				audiosLetras [keyCorrecta].PlayDelayed (Instrucciones[randomPicker].clip.length+ 1f);
				tareas.Nueva (Instrucciones[randomPicker].clip.length+ audiosLetras [keyCorrecta].clip.length +1.5f, RandomLetra);
			}

			// keyPressed is -1 when CheckLetra found no letter, and -1 never equals keyCorrecta,
			// so an unknown pattern counts as wrong.
			if (keyPressed != keyCorrecta) {
				Instrucciones[4].Play();
				audioLogic.audioSonando = audiosLetras [keyCorrecta];
				// Sequence: Instrucciones[4], then the target letter 0.5 s after it ends, then
				// Instrucciones[5] right when the letter ends.
				audiosLetras [keyCorrecta].PlayDelayed (Instrucciones[4].clip.length +.5f);
				Instrucciones[5].PlayDelayed(Instrucciones[4].clip.length + audiosLetras[keyCorrecta].clip.length + .5f);
				// Both delays share the same sum of clip lengths: getPuntosCorrectos starts 1.5 s
				// past it and RandomLetra waitTime past it, so the dot display gets waitTime minus
				// 1.5 s before the next letter.
				tareas.Nueva(Instrucciones[4].clip.length+ audiosLetras [keyCorrecta].clip.length +Instrucciones[5].clip.length+1.5f, getPuntosCorrectos);
				tareas.Nueva (Instrucciones[4].clip.length +audiosLetras [keyCorrecta].clip.length+Instrucciones[5].clip.length + waitTime, RandomLetra);
				
				Debug.Log ("incorrecto");
			}
		}
	}
	

	/// <summary>
	/// Presses add up in PuntosBool across frames until Enter; pressing the same dot twice leaves
	/// it true.
	/// </summary>
	public void onKeypressed () {
		// The bound is inclusive, so i covers 0–5, one per dot.
		for (int i = 0; i <= 5; i++) { 
			if (Input.GetKeyDown (letrasCajetin[i])) { 
				keyPressed = i;
				PuntoID = letrasCajetin [i];
				PuntosBool[i] = true;
			}
		}
	}
		
	/// <summary>
	/// Starts a round: reopens input, turns all six dots off, picks the target, plays its audio and
	/// shows its hint.
	/// </summary>
	void RandomLetra () {
		actividadCajetin.GetComponent<maquinaActividades>().enabled=true;
		isAnswering = false;
		actividadCajetin.boton1.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [0]);
		actividadCajetin.boton2.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [1]);
		actividadCajetin.boton3.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [2]);
		actividadCajetin.boton4.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [3]);
		actividadCajetin.boton5.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [4]);
		actividadCajetin.boton6.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [5]);

		if (idioma.isESP) {
			// The int overload excludes 27, so the target is 0–26.
			keyCorrecta = Random.Range (0, 27);
		}

		if (!idioma.isESP) {
			keyCorrecta = Random.Range (0, 27);
			// English has no Ñ, so index 14 is remapped to 2; as a result C is drawn twice as
			// often as any other letter in English.
			if (keyCorrecta == 14) {
				keyCorrecta = 2;
			}
		}

		audiosLetras [keyCorrecta].Play ();
		sugerenciasCuadro.text = sugerenciasFrases[keyCorrecta];
		Debug.Log (keyCorrecta);

	}
		
	/// <summary>
	/// Decodes PuntosBool into a letter index by exact match of all six dots against a fixed
	/// braille table, so any extra or missing dot fails the match. Each matching branch clears the
	/// dots it required, and its condition already required the rest to be false, so PuntosBool
	/// ends all false.
	/// </summary>
	void CheckLetra () {
			isAnswering = true;
		
		actividadCajetin.boton1.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [0]);
		actividadCajetin.boton2.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [1]);
		actividadCajetin.boton3.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [2]);
		actividadCajetin.boton4.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [3]);
		actividadCajetin.boton5.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [4]);
		actividadCajetin.boton6.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [5]);

		// Example: only dot 1 raised gives A, index 0; dots 1 and 4 (PuntosBool[0] and [3]) give
		// C, index 2.
		if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "A";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false;
		   keyPressed = 0;
		}

		else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "B";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false;
		   keyPressed = 1;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "C";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[3] = false;
		   keyPressed = 2;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "D";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[3] = false; PuntosBool[4] = false;
		   keyPressed = 3;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "E";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[4] = false;
		   keyPressed = 4;
		}

		else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "F";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[3] = false;
		   keyPressed = 5;
		}

		else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "G";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[3] = false; PuntosBool[4] = false;
		   keyPressed = 6;
		}

		else if (PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "H";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[4] = false;
		   keyPressed = 7;
		}

		else if (!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "I";
		   Debug.Log (PuntoID);
		   PuntosBool[1] = false; PuntosBool[3] = false;
		   keyPressed = 8;
		}

		else if (!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "J";
		   Debug.Log (PuntoID);
		   PuntosBool[1] = false; PuntosBool[3] = false; PuntosBool[4] = false;
		   keyPressed = 9;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "K";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false;
		   keyPressed = 10;
		}

		else if (PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "L";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[2] = false;
		   keyPressed = 11;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "M";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[3] = false;
		   keyPressed = 12;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "N";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[3] = false; PuntosBool[4] = false;
		   keyPressed = 13;
		}

		else if (idioma.isESP && PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && PuntosBool[5]) {
			letra = "Ñ";
			Debug.Log (PuntoID);
			PuntosBool[0] = false;
			PuntosBool[1] = false;
			PuntosBool[3] = false;
			PuntosBool[4] = false;
			PuntosBool[5] = false;
			keyPressed = 14;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "O";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[4] = false;
		   keyPressed = 15;
		}

		else if (PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "P";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[3] = false;
		   keyPressed = 16;
		}

		else if (PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "Q";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[3] = false; PuntosBool[4] = false;
		   keyPressed = 17;
		}

		else if (PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "R";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[4] = false;
		   keyPressed = 18;
		}

		else if (!PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && !PuntosBool[5]) {
		   letra = "S";
		   Debug.Log (PuntoID);
		   PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[3] = false;
		   keyPressed = 19;
		}

		else if (!PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && !PuntosBool[5]) {
		   letra = "T";
		   Debug.Log (PuntoID);
		   PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[3] = false; PuntosBool[4] = false;
		   keyPressed = 20;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && PuntosBool[5]) {
		   letra = "U";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[5] = false;
		   keyPressed = 21;
		}

		else if (PuntosBool[0] && PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && !PuntosBool[4] && PuntosBool[5]) {
		   letra = "V";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[5] = false;
		   keyPressed = 22;
		}

		else if (!PuntosBool[0] && PuntosBool[1] && !PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && PuntosBool[5]) {
		   letra = "W";
		   Debug.Log (PuntoID);
		   PuntosBool[1] = false; PuntosBool[3] = false; PuntosBool[4] = false; PuntosBool[5] = false;
		   keyPressed = 23;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && !PuntosBool[4] && PuntosBool[5]) {
		   letra = "X";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[3] = false; PuntosBool[5] = false;
		   keyPressed = 24;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && PuntosBool[3] && PuntosBool[4] && PuntosBool[5]) {
		   letra = "Y";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[3] = false; PuntosBool[4] = false; PuntosBool[5] = false;
		   keyPressed = 25;
		}

		else if (PuntosBool[0] && !PuntosBool[1] && PuntosBool[2] && !PuntosBool[3] && PuntosBool[4] && PuntosBool[5]) {
		   letra = "Z";
		   Debug.Log (PuntoID);
		   PuntosBool[0] = false; PuntosBool[2] = false; PuntosBool[4] = false; PuntosBool[5] = false;
		   keyPressed = 26;
		}

		else {
		   PuntosBool[0] = false; PuntosBool[1] = false; PuntosBool[2] = false; PuntosBool[3] = false; PuntosBool[4] = false; PuntosBool[5] = false;
		   keyPressed = -1;
		}
	}

	/// <summary>
	/// Lights the dots of keyCorrecta in ascending order, one per second from 0.5 s, each with its
	/// number audio through changePuntoN. The dot lists mirror CheckLetra's table, so a change to
	/// one must be matched in the other.
	/// </summary>
	void getPuntosCorrectos () {

		// Keeps input locked while the dots are shown; the later RandomLetra reopens it.
		isAnswering = true; 

		// Each if tests a different value, so at most one block runs; in English 14 never arrives
		// because RandomLetra remaps it.
		if (keyCorrecta == 0) {
			tareas.Nueva (0.5f, changePunto1);
		}

		if (keyCorrecta == 1) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
		}

		if (keyCorrecta == 2) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto4);
		}

		// Example: index 3 (D) lights dots 1, 4 and 5 at 0.5, 1.5 and 2.5 s.
		if (keyCorrecta == 3) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto4);
			tareas.Nueva (2.5f, changePunto5);
		}

		if (keyCorrecta == 4) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto5);
		}

		if (keyCorrecta == 5) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto4);
		}

		if (keyCorrecta == 6) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto4);
			tareas.Nueva (3.5f, changePunto5);
		}

		if (keyCorrecta == 7) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto5);
		}

		if (keyCorrecta == 8) {
			tareas.Nueva (0.5f, changePunto2);
			tareas.Nueva (1.5f, changePunto4);
		}

		if (keyCorrecta == 9) {
			tareas.Nueva (0.5f, changePunto2);
			tareas.Nueva (1.5f, changePunto4);
			tareas.Nueva (2.5f, changePunto5);
		}

		if (keyCorrecta == 10) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
		}

		if (keyCorrecta == 11) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto3);
		}

		if (keyCorrecta == 12) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto4);
		}

		if (keyCorrecta == 13) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto4);
			tareas.Nueva (3.5f, changePunto5);
		}

		// The five-dot letters (14, 17, 25) finish at 4.5 s, the longest display. From Update's
		// shared base that is 1.5 + 4.5 = 6 s, inside the English waitTime of 7 s before
		// RandomLetra turns the cell off.
		if (keyCorrecta == 14) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto4);
			tareas.Nueva (3.5f, changePunto5);
			tareas.Nueva (4.5f, changePunto6);
		}

		if (keyCorrecta == 15) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto5);
		}

		if (keyCorrecta == 16) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto3);
			tareas.Nueva (3.5f, changePunto4);
		}

		if (keyCorrecta == 17) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto3);
			tareas.Nueva (3.5f, changePunto4);
			tareas.Nueva (4.5f, changePunto5);
		}

		if (keyCorrecta == 18) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto3);
			tareas.Nueva (3.5f, changePunto5);
		}


		if (keyCorrecta == 19) {
			tareas.Nueva (0.5f, changePunto2);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto4);
		}

		if (keyCorrecta == 20) {
			tareas.Nueva (0.5f, changePunto2);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto4);
			tareas.Nueva (3.5f, changePunto5);
		}

		if (keyCorrecta == 21) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto6);
		}

		if (keyCorrecta == 22) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto2);
			tareas.Nueva (2.5f, changePunto3);
			tareas.Nueva (3.5f, changePunto6);
		}

		if (keyCorrecta == 23) {
			tareas.Nueva (0.5f, changePunto2);
			tareas.Nueva (1.5f, changePunto4);
			tareas.Nueva (2.5f, changePunto5);
			tareas.Nueva (3.5f, changePunto6);
		}
		

		if (keyCorrecta == 24) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto4);
			tareas.Nueva (3.5f, changePunto6);
		}

		if (keyCorrecta == 25) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto4);
			tareas.Nueva (3.5f, changePunto5);
			tareas.Nueva (4.5f, changePunto6);
		}

		if (keyCorrecta == 26) {
			tareas.Nueva (0.5f, changePunto1);
			tareas.Nueva (1.5f, changePunto3);
			tareas.Nueva (2.5f, changePunto5);
			tareas.Nueva (3.5f, changePunto6);
		}
				
	}


	/// <summary>
	/// Turns dot 1 on with the cell's ON sprite and says its number; changePunto2 to 6 do the same
	/// for their dot N, using index N-1 in spritesON and NumerosNombres.
	/// </summary>
	public void changePunto1 () {
		actividadCajetin.boton1.GetComponent<Image> ().sprite = (actividadCajetin.spritesON [0]);
		NumerosNombres[0].Play();
	}

	public void changePunto2 () {
		actividadCajetin.boton2.GetComponent<Image> ().sprite = (actividadCajetin.spritesON [1]);
		NumerosNombres[1].Play();
	}

	public void changePunto3 () {
		actividadCajetin.boton3.GetComponent<Image> ().sprite = (actividadCajetin.spritesON [2]);
		NumerosNombres[2].Play();
	}

	public void changePunto4 () {
		actividadCajetin.boton4.GetComponent<Image> ().sprite = (actividadCajetin.spritesON [3]);
		NumerosNombres[3].Play();
	}

	public void changePunto5 () {
		actividadCajetin.boton5.GetComponent<Image> ().sprite = (actividadCajetin.spritesON [4]);
		NumerosNombres[4].Play();
	}

	public void changePunto6 () {
		actividadCajetin.boton6.GetComponent<Image> ().sprite = (actividadCajetin.spritesON [5]);
		NumerosNombres[5].Play();
	}

	/// <summary>
	/// Puts the activity into a blank state: all dots off, audio stopped, cell input disabled, and
	/// the image, texts and hint hidden.
	/// </summary>
	private void desactivador () {
		actividadCajetin.boton1.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [0]);
		actividadCajetin.boton2.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [1]);
		actividadCajetin.boton3.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [2]);
		actividadCajetin.boton4.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [3]);
		actividadCajetin.boton5.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [4]);
		actividadCajetin.boton6.GetComponent<Image> ().sprite = (actividadCajetin.spriteOff [5]);

		// Deactivating AudioMain's GameObject stops its playback; it is reactivated right away so
		// it can play again.
		AudioMain.gameObject.SetActive(false);
		AudioMain.gameObject.SetActive (true);
		// audioSonando must already reference an AudioSource here, as Stop is called on it
		// directly.
		audioLogic.audioSonando.Stop();
		audioLogic.playingIntro = false;
		actividadCajetin.GetComponent<maquinaActividades>().enabled=false;
		currentImage.gameObject.SetActive(false);
		currentText.gameObject.SetActive(false);
		currentCaracterPrincipal.gameObject.SetActive (false);
		Sugerencias.gameObject.SetActive (false);

		Debug.Log ("Desactivando");
	}

	/// <summary>
	/// Re-enables maquinaActividades while keeping Update's input lock on.
	/// </summary>
	public void setAnswering(){
		actividadCajetin.GetComponent<maquinaActividades>().enabled=true;
		isAnswering = true;
	}
}
