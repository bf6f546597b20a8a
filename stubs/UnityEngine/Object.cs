// Stand-in for Unity (not Unity): Object, GameObject, Component, Behaviour, MonoBehaviour and the attributes the scripts carry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string ownName;

        public virtual string name
        {
            get { return ownName; }
            set { ownName = value; }
        }

        /// <summary>
        /// Gives the bare name here; Unity's Object.ToString adds the type in brackets after it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly GameObject parent;
        internal readonly List<GameObject> children = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        internal bool shown = true;

        /// <summary>
        /// The second argument fixes the parent for good here; Unity's constructor takes component
        /// types instead, and parents change through the Transform.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            parent?.children.Add(this);
            Player.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            var changing = parent == null || parent.activeInHierarchy ? Subtree().ToList() : new List<GameObject>();
            active = value;
            Player.Toggled(this);
            foreach (var g in changing)
            {
                foreach (var c in g.components.OfType<Behaviour>().ToList())
                {
                    if (value)
                    {
                        Player.Wake(c);
                    }
                    else
                    {
                        Player.Sleep(c);
                    }
                }
            }
        }

        IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (var child in children.ToList())
            {
                if (child.activeSelf)
                {
                    foreach (var g in child.Subtree())
                    {
                        yield return g;
                    }
                }
            }
        }

        /// <summary>
        /// An object here holds only the components added to it; every Unity GameObject also has a
        /// Transform.
        /// </summary>
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(need.type.IsInstanceOfType))
                {
                    AddComponent(need.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is Behaviour behaviour)
            {
                Player.Added(behaviour);
            }
            return component;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awake, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled)
                {
                    return;
                }
                isEnabled = value;
                if (awake && gameObject.activeInHierarchy)
                {
                    Player.Send(this, value ? "OnEnable" : "OnDisable");
                }
                if (!value && this is AudioSource source)
                {
                    source.Stop();
                }
            }
        }

        public bool isActiveAndEnabled => isEnabled && awake && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Player.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Due => !done && Time.time >= resumeAt && Player.frame >= resumeFrame;

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            // Only WaitForSeconds holds a routine past the next frame here; a yielded Coroutine or
            // AsyncOperation resumes next frame, where Unity waits for it to finish.
            resumeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            resumeFrame = Player.frame + 1;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
