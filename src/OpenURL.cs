using UnityEngine;

/// <summary>
/// Each public method opens one fixed address in the default browser through Unity's
/// Application.OpenURL.
/// </summary>
public class OpenURL : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void openZentavel()
    {
        Application.OpenURL("http://www.zentavel.cl/");
    }

    public void OpenApache()
    {
        Application.OpenURL("http://www.apache.org/licenses/LICENSE-2.0");
    }

    public void OpenMIT()
    {
        Application.OpenURL("https://opensource.org/licenses/mit-license.php");
    }

    public void OpenUnity()
    {
        Application.OpenURL("https://unity3d.com/legal/terms-of-service");
    }
}
