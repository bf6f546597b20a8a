// Stand-in for TextMeshPro (not TextMeshPro): TMP_Text, a text on the screen. A change of text is reported as
// text: OBJECT = "TEXT".
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        string shown = "";
        public Color color = new Color(1, 1, 1);
        public float fontSize = 36;

        public string text
        {
            get { return shown; }
            set
            {
                if (value != shown)
                {
                    shown = value;
                    Player.Say("text: " + name + " = \"" + value + "\"");
                }
            }
        }
    }
}
