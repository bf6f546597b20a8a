// Stand-in for Unity (not Unity): the host side of the player. It holds the loaded scene's objects, sends the
// messages Unity sends (Awake, OnEnable, Start, Update, OnDisable), plays frames, takes keys and the pointer,
// and reports what the player sees and hears, one line each, after the game time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        public static TextWriter output = Console.Out;
        public static bool quit;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> scripts = new List<Behaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AudioSource> delayed = new List<AudioSource>();
        static readonly List<GameObject> toggled = new List<GameObject>();
        static bool playing;
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static int frame;
        internal static bool building;
        internal static string sceneToLoad;
        internal static AsyncOperation preloading;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<GameObject> pointed = new List<GameObject>();
        static GameObject clicked;
        static string lastLine;
        static int repeats;

        // The host starting again: game time from zero, no key held, reports to this writer.
        public static void Reset(TextWriter writer)
        {
            output = writer;
            quit = false;
            frame = 0;
            Time.time = 0;
            held.Clear();
            down.Clear();
            lastLine = null;
            repeats = 0;
        }

        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? objects.FirstOrDefault(g => g.name == name);
        }

        public static void Load(string scene)
        {
            if (!scenes.TryGetValue(scene, out var build))
            {
                throw new ArgumentException("Scene '" + scene + "' is not registered");
            }
            Say("scene: " + scene);
            // The old scene's objects are dropped without OnDisable or OnDestroy, which Unity
            // sends when it unloads a scene.
            objects.Clear();
            scripts.Clear();
            coroutines.Clear();
            delayed.Clear();
            pointed.Clear();
            preloading = null;
            EventSystem.current = null;
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            var loaded = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).ToList();
            foreach (var behaviour in loaded)
            {
                behaviour.awake = true;
                Send(behaviour, "Awake");
            }
            foreach (var behaviour in loaded.Where(b => b.isActiveAndEnabled))
            {
                Send(behaviour, "OnEnable");
            }
        }

        public static void Frame()
        {
            playing = true;
            frame++;
            // Game time is the frame count times the fixed deltaTime, not the clock Unity reads.
            Time.time = frame * Time.deltaTime;
            foreach (var source in delayed.ToList())
            {
                source.Starting();
            }
            var live = scripts.Where(b => b.isActiveAndEnabled).ToList();
            foreach (var behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                var routine = Send(behaviour, "Start");
                if (routine is System.Collections.IEnumerator steps)
                {
                    ((MonoBehaviour)behaviour).StartCoroutine(steps);
                }
            }
            if (clicked != null)
            {
                down.Add(KeyCode.Mouse0);
                var target = clicked;
                clicked = null;
                // A click here sends only OnPointerDown and then invokes the Button's onClick
                // directly; Unity's event system also sends pointer up and click events, and the
                // button's onClick comes from the click.
                foreach (var handler in target.components.OfType<IPointerDownHandler>().Where(Live))
                {
                    handler.OnPointerDown(new PointerEventData());
                }
                var button = target.GetComponent<Button>();
                if (button != null && button.isActiveAndEnabled)
                {
                    button.onClick.Invoke();
                }
            }
            foreach (var behaviour in live)
            {
                if (behaviour.isActiveAndEnabled)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (var coroutine in coroutines.ToList())
            {
                if (coroutine.Due && coroutine.owner.gameObject.activeInHierarchy)
                {
                    Catch(coroutine.Step);
                }
            }
            coroutines.RemoveAll(c => c.done);
            down.Clear();
            playing = false;
            foreach (var g in toggled.ToList())
            {
                Toggled(g);
            }
            toggled.Clear();
            if (preloading != null && preloading.allowSceneActivation)
            {
                sceneToLoad ??= preloading.scene;
            }
            if (sceneToLoad != null)
            {
                var scene = sceneToLoad;
                sceneToLoad = null;
                Load(scene);
            }
        }

        public static void Wait(float seconds)
        {
            var end = Time.time + seconds - Time.deltaTime / 2;
            while (Time.time < end && !quit)
            {
                Frame();
            }
        }

        public static void Press(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
            Frame();
            held.Remove(key);
            Frame();
        }

        public static void Hover(GameObject target)
        {
            var under = new List<GameObject>();
            for (var g = target; g != null; g = g.parent)
            {
                under.Add(g);
            }
            foreach (var left in pointed.Except(under).ToList())
            {
                foreach (var handler in left.components.OfType<IPointerExitHandler>().Where(Live))
                {
                    handler.OnPointerExit(new PointerEventData());
                }
            }
            foreach (var entered in under.Except(pointed).ToList())
            {
                foreach (var handler in entered.components.OfType<IPointerEnterHandler>().Where(Live))
                {
                    handler.OnPointerEnter(new PointerEventData());
                }
            }
            pointed.Clear();
            pointed.AddRange(under);
        }

        public static void Click(GameObject target)
        {
            Hover(target);
            clicked = target;
            Frame();
            Frame();
        }

        public static void Flush()
        {
            if (repeats > 1)
            {
                output.WriteLine("(x" + repeats + ")");
            }
            repeats = 0;
            lastLine = null;
            output.Flush();
        }

        public static void Say(string line)
        {
            if (building)
            {
                return;
            }
            if ((line.StartsWith("log: ") || line.StartsWith("error: ")) && line == lastLine)
            {
                repeats++;
                return;
            }
            Flush();
            lastLine = line;
            repeats = 1;
            output.WriteLine("[" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + "] " + line);
        }

        // An object shown or hidden is reported once its frame is over, if it ends the frame other than it began it.
        internal static void Toggled(GameObject g)
        {
            if (playing)
            {
                if (!toggled.Contains(g))
                {
                    toggled.Add(g);
                }
            }
            else if (g.shown != g.activeSelf)
            {
                g.shown = g.activeSelf;
                Say((g.shown ? "on: " : "off: ") + g.name);
            }
        }

        static bool Live(object handler)
        {
            return !(handler is Behaviour behaviour) || behaviour.isActiveAndEnabled;
        }

        internal static void Added(Behaviour behaviour)
        {
            if (Find(behaviour.GetType(), "Start") != null || Find(behaviour.GetType(), "Update") != null)
            {
                scripts.Add(behaviour);
            }
            if (!building && behaviour.gameObject.activeInHierarchy)
            {
                Wake(behaviour);
            }
        }

        internal static void Wake(Behaviour behaviour)
        {
            if (building)
            {
                return;
            }
            if (!behaviour.awake)
            {
                behaviour.awake = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.enabled)
            {
                Send(behaviour, "OnEnable");
            }
        }

        internal static void Sleep(Behaviour behaviour)
        {
            if (building || !behaviour.awake)
            {
                return;
            }
            if (behaviour.enabled)
            {
                Send(behaviour, "OnDisable");
            }
            coroutines.RemoveAll(c => c.owner == behaviour);
            if (behaviour is AudioSource source)
            {
                source.Stop();
            }
        }

        internal static object Send(Behaviour behaviour, string message)
        {
            var method = Find(behaviour.GetType(), message);
            object result = null;
            if (method != null)
            {
                Catch(() => result = method.Invoke(behaviour, null));
            }
            return result;
        }

        static MethodInfo Find(Type type, string message)
        {
            if (!messages.TryGetValue((type, message), out var method))
            {
                for (var t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, message)] = method;
            }
            return method;
        }

        static void Catch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Say("error: " + inner.GetType().Name + ": " + inner.Message + " " + inner.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
            }
        }
    }
}
