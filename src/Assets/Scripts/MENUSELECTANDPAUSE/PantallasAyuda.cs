/*
 * Opens and closes a Spanish or English credits panel chosen by idioma.isESP. While the panel is
 * open, the three audio channels and the global AudioListener volume are muted; closing sets them
 * all back to 1. Update rebinds the button listeners on every frame, so a language change takes
 * effect on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PantallasAyuda : MonoBehaviour
{
    public AudioListener listener;
    public AudioLogic audioLogic1;
    public AuLogic_IntroActividades canal2;
    public CanalAudioActividades canal3;
    public Button BotonPantalla;
    public Button Cerrar;
    public Button cerrarENG;
    public Button botonCerrarApp;
    public Lang_Selector idioma;

    public bool CreditosAbierto;

    public GameObject pantallaCreditos;
    public GameObject pantallaCreditosEng;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (idioma.isESP)
        {
            // RemoveAllListeners clears only listeners added at runtime, so rebinding on every
            // frame keeps one handler per button instead of adding one more each frame.
            BotonPantalla.onClick.RemoveAllListeners();
            BotonPantalla.onClick.AddListener(ActivarObjeto);

            // Only Cerrar is bound in Spanish and only cerrarENG in English, and each close method
            // hides only its own panel.
            Cerrar.onClick.RemoveAllListeners();
            Cerrar.onClick.AddListener(cerrarMenu);
        }

        if (!idioma.isESP)
        {
            
            BotonPantalla.onClick.RemoveAllListeners();
            BotonPantalla.onClick.AddListener(ActivarObjetoEng);
            cerrarENG.onClick.RemoveAllListeners();
            cerrarENG.onClick.AddListener(cerrarMenuENG);

        }
    }

    /// <summary>
    /// Each open method hides the other language's panel, so these methods show one credits panel
    /// at a time.
    /// </summary>
    public void ActivarObjeto()
    {
        pantallaCreditos.SetActive(true);
        pantallaCreditosEng.SetActive(false);
        audioLogic1.currentAudio.volume = 0;
        canal2.audioSonando.volume = 0;
        canal3.audioSonando.volume = 0;
        AudioListener.volume = 0;
        botonCerrarApp.gameObject.SetActive(false);

        CreditosAbierto = true;
    }
    public void ActivarObjetoEng()
    {
        pantallaCreditosEng.SetActive(true);
        pantallaCreditos.SetActive(false);
        audioLogic1.currentAudio.volume = 0;
        canal2.audioSonando.volume = 0;
        canal3.audioSonando.volume = 0;
        botonCerrarApp.gameObject.SetActive(false);
        AudioListener.volume = 0;
        CreditosAbierto = true;
    }

    /// <summary>
    /// Volumes are set to 1, not back to their levels before opening.
    /// </summary>
    public void cerrarMenu()
    {
        audioLogic1.currentAudio.volume = 1;
        canal2.audioSonando.volume = 1;
        canal3.audioSonando.volume = 1;
        pantallaCreditos.SetActive(false);
        botonCerrarApp.gameObject.SetActive(true);
        CreditosAbierto = false;
        AudioListener.volume = 1;
    }

    public void cerrarMenuENG()
    {
        audioLogic1.currentAudio.volume = 1;
        canal2.audioSonando.volume = 1;
        canal3.audioSonando.volume = 1;
        botonCerrarApp.gameObject.SetActive(true);
        pantallaCreditosEng.SetActive(false);
        AudioListener.volume = 1;
        CreditosAbierto = false;
    }




}
