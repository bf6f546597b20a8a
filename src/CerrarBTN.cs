using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CerrarBTN : MonoBehaviour
{
    public Button BotonCerrar;

    // Start is called before the first frame update
    void Start()
    {
        BotonCerrar.onClick.AddListener(CerrarApp);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Application.Quit is ignored in the Editor; only a built player closes.
    /// </summary>
    private void CerrarApp()
    {
        Application.Quit();
    }

}
