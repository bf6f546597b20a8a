// Stand-in for Unity's uGUI (not Unity): UnityEngine.Events, UnityEngine.EventSystems and UnityEngine.UI, the members
// the scripts call. The host (Player.Hover, Player.Click) sends the pointer events.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }

        void OnEnable()
        {
            current = this;
        }

        /// <summary>
        /// In this stub the object is only stored and reported. Unity's EventSystem also sends
        /// deselect and select events to the old and new objects.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            if (selected != currentSelectedGameObject)
            {
                currentSelectedGameObject = selected;
                Player.Say("selected: " + (selected == null ? "none" : selected.name));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public void Select()
        {
            EventSystems.EventSystem.current?.SetSelectedGameObject(gameObject);
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Image : MonoBehaviour
    {
        Sprite shown;
        public Color color = new Color(1, 1, 1);

        public Sprite sprite
        {
            get { return shown; }
            set
            {
                if (value != shown)
                {
                    shown = value;
                    Player.Say("sprite: " + name + " = " + (value == null ? "none" : value.name));
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Player.sceneToLoad = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Player.preloading = new AsyncOperation { scene = sceneName };
            return Player.preloading;
        }
    }
}
