/*
 * Runs a dot-finding activity with six dots: RandomPunto picks one at random, plays its audio and
 * gives three tries, and the player answers with one of six keys. Update skips control and mouse
 * keys and passes other presses to getKeyPressed. getKeyPressed lights the dot on a correct answer
 * or plays an error clip. Update then schedules the next RandomPunto once the answer is right or
 * the tries run out. isAnswering blocks input during clips and is cleared by setAnsFalse callbacks
 * passed to tareas.Nueva.
 */
using UnityEngine;
using UnityEngine.UI;  // Importar esto si usas Image
using System.Collections.Generic;  // Importar esto para usar List<T>
using TMPro;
using UnityEngine.SceneManagement;

public class _PuntosEscondidosBR : MonoBehaviour
{
    public PantallaAyudascript ayuda;
    public PantallasAyuda creditos;

    public bool isAnswering;
    public ActivitySelector introActividad;

    public AudioSource AudioMain;
    public CanalAudioActividades audioLogic;
    public int keyCorrecta;
    public string keyString;
    public int keyPressed;
    public string PuntoID;
    public int waitTime;
    public Lang_Selector idioma;
    public KeyCode[] teclas;
    public string[] letras;
    public int intentos;
    public int randomPicker;

    [Header("Audios")]
    public AudioSource[] audiosPuntos;
    public AudioSource[] audiosInstrucciones;
    public KeyCode[] teclasDormidas;

    [Header("Imagenes")]
    public Image[] UIPuntos;
    public Sprite[] puntos;
    public Sprite[] puntosOff;

    [Header("Elementos Actividad")]
    public Image currentImage;
    public TMP_Text currentText;
    public TMP_Text currentCaracterPrincipal;
    public TMP_Text Sugerencias;


    void OnEnable()
    {

        // Drops leftover callbacks before desactivador resets the dots and the intro schedules
        // RandomPunto.
        tareas.listaTareas.Clear();
        desactivador();
        Sugerencias.text = "";
 



        if (idioma.isESP == true && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false) //modo intro
        {
            introActividad.IntroActividadESP.Play();
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, setAnsFalse);
            tareas.Nueva(introActividad.IntroActividadESP.clip.length, RandomPunto);

            isAnswering = true;
        }



        if (idioma.isESP == false && isAnswering == false && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false) //Modo Intro
        {
            waitTime = 7;
            introActividad.IntroActividadENG.Play();
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, setAnsFalse);
            tareas.Nueva(introActividad.IntroActividadENG.clip.length, RandomPunto);


            isAnswering = true;
        }

    }
    private void OnDisable()
    {

        // Clearing the task list stops pending callbacks from firing later, and resetting
        // isAnswering lets OnEnable play the intro again.
        tareas.listaTareas.Clear();
        isAnswering = false;
        Debug.Log("limpiando lista puntos correctos");
    }


    void Start()
    {
    }

    void Update()
    {
        // This gate does not test creditos, so presses are still judged while credits are open,
        // but the checks below schedule no new dot then.
        if (Input.anyKeyDown == true && isAnswering == false && ayuda.ayudaAbierta == false)
        {    
            if (Input.GetKey(KeyCode.KeypadPlus))
            {

                return;
            }
            if (Input.GetKey(KeyCode.KeypadMinus))
            {

                return;
            }
            if (Input.GetKey(KeyCode.Tab))
            {

                return;
            }
            if (Input.GetKey(KeyCode.Return))
            {

                return;
            }
            if (Input.GetKey(KeyCode.Mouse0) || Input.GetKey(KeyCode.Mouse1) || Input.GetKey(KeyCode.Space))
            {
                return;
            }
            getKeyPressed();

            // A correct press returns with intentos 0, so the next dot comes after the clip at
            // index 0–2 plus 0.5 s; randomPicker still holds that clip's index.
            if (intentos >= 0 && keyCorrecta == keyPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                isAnswering = true;
                tareas.Nueva(audiosInstrucciones[randomPicker].clip.length + 0.5f, RandomPunto);
            }
            // Misses count down from 3; after three misses intentos is 0, and the next dot follows
            // the last error clip (index 4 or 5) plus 0.5 s.
            if (intentos <= 0 && keyCorrecta != keyPressed && creditos.CreditosAbierto == false && ayuda.ayudaAbierta == false)
            {
                isAnswering = true;
                tareas.Nueva(audiosInstrucciones[randomPicker].clip.length + 0.5f, RandomPunto);
            }


        foreach (KeyCode tecla in teclasDormidas)
        {
            if (Input.GetKey(tecla) && creditos.CreditosAbierto == false )
            {
                        isAnswering = true;
                        audioLogic.audioSonando.Stop();
                        audioLogic.audioSonando = audiosInstrucciones[6];
                        audiosInstrucciones[6].Play();
                        tareas.Nueva(audiosInstrucciones[6].clip.length, setAnsFalse);
                        
                // The increment cancels the decrement that getKeyPressed already applied for this
                // press, so a key in teclasDormidas but not in letras leaves intentos unchanged.
                intentos++;
            }
        }
    }
  
        
    }

    


    public string getKeyPressed()
    {
        

        keyPressed = -1;
         
        string sKeyPressed = "";
       

        // Only letras[0..5] are checked, one per dot, so the index is compared directly with
        // keyCorrecta and also picks the UIPuntos and puntos entries.
        for (int i = 0; i <= 5; i++)
        {
            if (Input.GetKeyDown(letras[i]))
            {
                isAnswering = true;

                keyPressed = i;
                sKeyPressed = keyPressed.ToString();
                PuntoID = letras[i];

                Debug.Log(sKeyPressed);
                if (keyPressed == keyCorrecta)
                {
                    isAnswering = true;
                    // Random.Range(0, 3) picks clip 0, 1 or 2. No setAnsFalse is scheduled here,
                    // so input stays locked until RandomPunto runs.
                    randomPicker = Random.Range(0, 3);
                    audiosInstrucciones[randomPicker].Play();
                    UIPuntos[keyCorrecta].GetComponent<Image>().sprite = puntos[keyCorrecta];
                    intentos = 0;
                    return sKeyPressed;
                }
                
                else if (keyPressed != keyCorrecta)
                {
                    // Error clip 4 or 5 (the upper bound is excluded), and input unlocks when it
                    // ends.
                    randomPicker = Random.Range(4, 6);
                    audiosInstrucciones[randomPicker].Play();
                    tareas.Nueva(audiosInstrucciones[randomPicker].clip.length, setAnsFalse);
                }
            }
        }





        // The decrement runs for every press that reaches this point, not only letras keys; only a
        // correct answer returns before it.
        intentos = intentos - 1;
        return sKeyPressed;
    }

    void RandomPunto()
    {
        // Input unlocks as soon as the dot's audio starts; it does not wait for that clip to end.
        isAnswering = false;
        desactivador();
        // Random.Range(0, 6) yields 0–5, one value per entry of UIPuntos, puntos, puntosOff and
        // audiosPuntos.
        keyCorrecta = Random.Range(0, 6);
        keyString = teclas[keyCorrecta].ToString();

        audiosPuntos[keyCorrecta].Play();
        intentos = 3;

    }
    void desactivador()
    {
        // Every dot is reset to its puntosOff sprite, so each round starts with all six unlit;
        // UIPuntos and puntosOff need at least six entries.
        AudioMain.gameObject.SetActive(false);
        AudioMain.gameObject.SetActive(true);
        audioLogic.audioSonando.Stop();
        audioLogic.playingIntro = false;
        currentImage.gameObject.SetActive(false);
        currentText.gameObject.SetActive(false);
        currentCaracterPrincipal.gameObject.SetActive(false);
        Sugerencias.gameObject.SetActive(false);
        UIPuntos[keyCorrecta].GetComponent<Image>().sprite = puntosOff[keyCorrecta];
        UIPuntos[0].GetComponent<Image>().sprite = puntosOff[0];
        UIPuntos[1].GetComponent<Image>().sprite = puntosOff[1];
        UIPuntos[2].GetComponent<Image>().sprite = puntosOff[2];
        UIPuntos[3].GetComponent<Image>().sprite = puntosOff[3];
        UIPuntos[4].GetComponent<Image>().sprite = puntosOff[4];
        UIPuntos[5].GetComponent<Image>().sprite = puntosOff[5];
    }

    /// <summary>
    /// setAnswering locks input and setAnsFalse unlocks it; only setAnsFalse is passed to
    /// tareas.Nueva in this class.
    /// </summary>
    public void setAnswering()
    {
        isAnswering = true;
    }
    public void setAnsFalse()
    {
        isAnswering = false;
    }
    
}
