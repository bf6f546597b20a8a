/*
 * Drives a paged help overlay with eleven pages per language, Spanish or English, as picked by
 * idioma.isESP. Button clicks only change numeroPantalla and the open flag. Update reads
 * numeroPantalla every frame and turns pages and navigation buttons on or off to match, so that
 * one integer is the whole state the click handlers and Update share. Opening sets it to 1 and
 * mutes all audio through the static AudioListener.volume. Closing resets it to 0 and restores the
 * volume to 1, so 0 means closed and 1 to 11 select a page.
 */
using UnityEngine;
using UnityEngine.UI;

public class PantallaAyudascript : MonoBehaviour
{
    public AudioListener listener;
    public Lang_Selector idioma;
    public AudioLogic audioLogic1;
    public AuLogic_IntroActividades canal2;
    public CanalAudioActividades canal3;
    /// <summary>
    /// Set true by either open method and false by cerrarMenu.
    /// </summary>
    public bool ayudaAbierta;
    /// <summary>
    /// Button that opens the help; its click listener is chosen once in Start, based on the
    /// language at that moment.
    /// </summary>
    public Button BotonPantalla;
    /// <summary>
    /// Only the two open methods make this close button visible, and Update hides it while
    /// numeroPantalla is 0, so it shows only while help is open.
    /// </summary>
    public Button Cerrar;
    /// <summary>
    /// Forward button; Update decides on every frame whether it is visible, from the current page.
    /// </summary>
    public Button Adelante;
    /// <summary>
    /// Back button; Update hides it on page 1 and shows it on pages 2 to 11.
    /// </summary>
    public Button Atras;
    /// <summary>
    /// Update hides this button on every frame a page is showing, and only cerrarMenu shows it
    /// again; Update's page-0 branch leaves it alone, so that restoration holds.
    /// </summary>
    public Button botonCerrarApp;

    [Header("Ayuda Esp")]
    public GameObject Pagina1;
    public GameObject Pagina2;
    public GameObject Pagina3;
    public GameObject Pagina4;
    public GameObject Pagina5;
    public GameObject Pagina6;
    public GameObject Pagina7;
    public GameObject Pagina8;
    public GameObject Pagina9;
    public GameObject Pagina10;
    public GameObject Pagina11;

    [Header("Ayuda Eng")]
    public GameObject Pagina1eng;
    public GameObject Pagina2eng;
    public GameObject Pagina3eng;
    public GameObject Pagina4eng;
    public GameObject Pagina5eng;
    public GameObject Pagina6eng;
    public GameObject Pagina7eng;
    public GameObject Pagina8eng;
    public GameObject Pagina9eng;
    public GameObject Pagina10eng;
    public GameObject Pagina11eng;
    /// <summary>
    /// Spanish container shown by ActivarObjeto; cerrarMenu hides it together with the English
    /// container.
    /// </summary>
    public GameObject pantallaActual;
    public GameObject pantallaactualeng;
    /// <summary>
    /// State shared by the click handlers and Update: 0 is closed and 1 to 11 is the page on
    /// screen; any other value matches no branch in Update, so nothing would be toggled.
    /// </summary>
    public int numeroPantalla;
    

    // Start is called before the first frame update
    void Start()
    {
        // Starting at 0 makes the first Update hide every page and the navigation and close
        // buttons.
        numeroPantalla = 0;
        // The open listener is bound only here, so the startup language decides which open method
        // BotonPantalla calls; ActivarObjeto checks the language again and forwards to the English
        // method if needed.
        if (idioma.isESP)
        {
            BotonPantalla.onClick.AddListener(ActivarObjeto);
        }
        if (!idioma.isESP)
        {
            BotonPantalla.onClick.AddListener(ActivarObjetoeng);
        }
        // These listeners don't depend on language, because they only change numeroPantalla or
        // hide both containers.
        Cerrar.onClick.AddListener(cerrarMenu);
        Adelante.onClick.AddListener(pantallaSiguienteActivar);
        Atras.onClick.AddListener(pantallaAnteriorActivar);
    }

    // Update is called once per frame
    void Update()
    {

        // The two blocks are separate ifs on the same flag, so only one runs per frame and only
        // that language's pages are toggled; the other set keeps whatever state it last had.
        if (idioma.isESP)
        {

            // Closed state: hide every page plus the navigation and close buttons. This branch
            // runs on the frame after cerrarMenu, which is how Cerrar itself disappears.
            if (numeroPantalla == 0)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(false);
                Atras.gameObject.SetActive(false);
                Cerrar.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 1)
            {
                // First page: Atras is hidden because going back from 1 only clamps to 1 again. On
                // the next frame this overrides the Atras activation done by the open method.
                Pagina1.SetActive(true);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(false);
                // Hiding botonCerrarApp on every frame a page is showing means anything that turns
                // it back on while help is open is undone within one frame.
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 2)
            {
                Pagina1.SetActive(false);
                // Pages 2 to 10 follow one pattern: their own page on, the other ten off, and both
                // Adelante and Atras visible.
                Pagina2.SetActive(true);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 3)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(true);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 4)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(true);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 5)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(true);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 6)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(true);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 7)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(true);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 8)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(true);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 9)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(true);
                Pagina10.SetActive(false);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 10)
            {
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(true);
                Pagina11.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 11)
            {
                // Page 11 is the last, so Adelante is hidden; pantallaSiguienteActivar would only
                // clamp back to 11.
                Pagina1.SetActive(false);
                Pagina2.SetActive(false);
                Pagina3.SetActive(false);
                Pagina4.SetActive(false);
                Pagina5.SetActive(false);
                Pagina6.SetActive(false);
                Pagina7.SetActive(false);
                Pagina8.SetActive(false);
                Pagina9.SetActive(false);
                Pagina10.SetActive(false);
                Pagina11.SetActive(true);
                Adelante.gameObject.SetActive(false);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
        }
        // Mirrors the Spanish block step for step over the eng pages, so any change to the page
        // count or button rules must be made in both blocks.
        if (!idioma.isESP)
        {
            // Same closed-state hiding as the Spanish block, applied to the English pages.
            if (numeroPantalla == 0)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(false);
                Atras.gameObject.SetActive(false);
                Cerrar.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 1)
            {
                // English page 1: Atras is hidden for the same reason as in the Spanish block.
                Pagina1eng.SetActive(true);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(false);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 2)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(true);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 3)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(true);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 4)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(true);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 5)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(true);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 6)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(true);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 7)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(true);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 8)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(true);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 9)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(true);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 10)
            {
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(true);
                Pagina11eng.SetActive(false);
                Adelante.gameObject.SetActive(true);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
            else if (numeroPantalla == 11)
            {
                // Last English page: Adelante is hidden, Atras stays visible.
                Pagina1eng.SetActive(false);
                Pagina2eng.SetActive(false);
                Pagina3eng.SetActive(false);
                Pagina4eng.SetActive(false);
                Pagina5eng.SetActive(false);
                Pagina6eng.SetActive(false);
                Pagina7eng.SetActive(false);
                Pagina8eng.SetActive(false);
                Pagina9eng.SetActive(false);
                Pagina10eng.SetActive(false);
                Pagina11eng.SetActive(true);
                Adelante.gameObject.SetActive(false);
                Atras.gameObject.SetActive(true);
                botonCerrarApp.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opens the Spanish help. If the language is no longer Spanish, it hands off to
    /// ActivarObjetoeng and returns, so a listener bound in Start under Spanish still opens the
    /// English pages after a language change.
    /// </summary>
    public void ActivarObjeto()
    {
        if (!idioma.isESP)
        {
            ActivarObjetoeng();
            return;
        }
        // Only the container and the page number are set here; Update shows page 1 and sets the
        // button visibility on the next frame.
        pantallaActual.SetActive(true);
        numeroPantalla = 1;
        botonCerrarApp.gameObject.SetActive(false);
        Adelante.gameObject.SetActive(true);
        // Atras is shown here, but Update hides it again on the next frame because the page is 1.
        Atras.gameObject.SetActive(true);
        Cerrar.gameObject.SetActive(true);
        // AudioListener.volume is static, so this silences all audio in the scene, not just the
        // listener field.
        AudioListener.volume = 0;
        ayudaAbierta = true;
    }

    /// <summary>
    /// English version of ActivarObjeto; it does not check the language and always shows the
    /// English container.
    /// </summary>
    public void ActivarObjetoeng()
    {
        pantallaactualeng.SetActive(true);
        numeroPantalla = 1;
        botonCerrarApp.gameObject.SetActive(false);
        Adelante.gameObject.SetActive(true);
        Atras.gameObject.SetActive(true);
        Cerrar.gameObject.SetActive(true);
        AudioListener.volume = 0;
        ayudaAbierta = true;

    }

    /// <summary>
    /// Hides both containers whatever the language, so it closes help opened by either method.
    /// Setting numeroPantalla to 0 lets the next Update hide the pages and buttons. Volume goes
    /// back to 1, not to whatever level it had before opening.
    /// </summary>
    public void cerrarMenu()
    {
       
        pantallaActual.SetActive(false);
        pantallaactualeng.SetActive(false);
        botonCerrarApp.gameObject.SetActive(true);
        numeroPantalla = 0;
        ayudaAbierta = false;
        AudioListener.volume = 1;
    }

    /// <summary>
    /// Moves forward one page and clamps at 11. Trace: 10 becomes 11; at 11 the increment gives 12,
    /// and the second check sets it back to 11.
    /// </summary>
    public void pantallaSiguienteActivar()
    {
        if (numeroPantalla <= 11)
        {

            numeroPantalla++;
            
        }
        if(numeroPantalla > 11)
        {
            numeroPantalla = 11;
        }

    }

    /// <summary>
    /// Moves back one page with a floor of 1. Trace: 2 becomes 1; at 1 it drops to 0 and is reset
    /// to 1; at 0 the decrement is skipped and the floor sets 1, which shows page 1 on the next
    /// frame.
    /// </summary>
    public void pantallaAnteriorActivar()
    {
        if(numeroPantalla >= 1)
        {
            numeroPantalla--;
           
        }

        if (numeroPantalla <1)
        {
            numeroPantalla = 1;
        }

    }


}
