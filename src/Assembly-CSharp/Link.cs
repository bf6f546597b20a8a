/*
 * Each public method hands a fixed web page to openWindow, which DllImport("__Internal") binds to
 * a JavaScript plugin function in Unity WebGL builds.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class Link : MonoBehaviour {
    [DllImport("__Internal")]
    private static extern void openWindow(string url);

    public void OpenZentavel(){
        openWindow("http://www.inclusion-lab.example/");
    }

    public void OpenApache(){
        openWindow("http://www.apache.org/licenses/LICENSE-2.0");
    }

    public void OpenMIT(){
        openWindow("https://opensource.org/licenses/mit-license.php");
    }

    public void OpenUnity(){
        openWindow("https://unity3d.com/legal/terms-of-service");
    }
}
