/*
 * Animates a dropdown panel by easing its container's vertical scale toward 1 when isOpen is set
 * and toward 0 when it is not. A click on btn opens it, and pointer exit closes it only while
 * NavegacionTeclado.mundoTAB is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Dropdown_UILetras : MonoBehaviour, IPointerExitHandler
{
    public RectTransform container;
    public bool isOpen;
    public Button btn;

    public NavegacionTeclado scriptNavegacionTeclado;
    public Button LetrasBTN;

    // Start is called before the first frame update
    void Start()
    {
        btn.GetComponent<Button>().onClick.AddListener(Open);
        isOpen = false;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 s = container.localScale;
        // Mathf.Lerp clamps the factor to 1. At 50 fps it is 0.02 * 20 = 0.4, so the scale covers
        // 40% of the remaining gap each frame.
        s.y = Mathf.Lerp(s.y, isOpen ? 1 : 0, Time.deltaTime * 20);
        container.localScale = s;
    }

    public void Open()
    {
        if (isOpen == false)
        {
            isOpen = true;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (scriptNavegacionTeclado.mundoTAB == 0)
        {
            isOpen = false;
        }
    }
}
