using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
public class MainMenu : MonoBehaviour
{

    public GameObject rabito;
    //This variable is the button that when the player presses it will start the game
    public Button startBTN;
    public AudioSource Audio;
    public bool introDone;
    public bool primeraVisita;
    public TMPro.TMP_Text textoSkip;
    public GameObject licencia;
    private bool esperaIniciada;
    private AsyncOperation operation;
    //This runs before the start function!
    private void Awake()
    {
        //First we set the gameobject called rabito to false so it is not visible to the player
        rabito.SetActive(false);
        introDone = false;
    }

    private void Start()
    {
        // aca estoy determinando que una vez que se llame a esa escena, la misma se cargue al 90% y espere. 
        // La espera termina cuando se salta la introducción con TAB (cargarEscena) o cuando esta termina (waiter)
        operation = SceneManager.LoadSceneAsync("MundosHub");
        // With activation off, loading stops at 90% progress and the scene switches only once this
        // flag is set true, here or in cargarEscena.
        operation.allowSceneActivation = false;
        Debug.Log("Pro :" + operation.progress);

        // This line of code finds the button then calls the "onClick" function on said button which adds a listener to it
        //In this case the listener is the "taskOnClick" function. Basically we are running the "taskOnClick" function
        //when the button has been pressed
        startBTN.GetComponent<Button>().onClick.AddListener(taskOnClick);
    }

    private void Update()
    {



        // TAB can skip at any time, even before the start button is pressed, because the load
        // began in Start.
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            cargarEscena();
        }
        
        if (!Audio.isPlaying)
        {
            Debug.Log("AudioStopped");
        }
        
        // The esperaIniciada check starts waiter only once, because introDone stays true on every
        // later frame.
        if (introDone && !esperaIniciada)
        {
            esperaIniciada = true;
            StartCoroutine(waiter());
        }

    }


    void taskOnClick()
    {
        Debug.Log("button clicked");
        //This enables the gameObject called rabito so it is visible to the player
        rabito.SetActive(true);
        //This plays the audio on the gameobject that we attached the audio source component to
        Audio.PlayDelayed(.5f);
        startBTN.gameObject.SetActive(false);
        mostrarTexto();
        introDone = true;
    }
    IEnumerator waiter()
    {
        // The wait counts from the first frame after the click, so it includes the half-second
        // audio delay.
        yield return new WaitForSeconds(29f);

        operation.allowSceneActivation = true;


    }
    void cargarEscena()
    {
        // Stopping the audio keeps the intro from playing while the rest of the scene finishes
        // loading.
        Audio.Stop();
        operation.allowSceneActivation = true;

    }

    public void mostrarTexto()
    {
        textoSkip.text = "Presiona la tecla TAB para saltar la introducción";
    }
    public void SetInvisible() {
        licencia.gameObject.SetActive(false);
    }
}
