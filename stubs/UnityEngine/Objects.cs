// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform, coroutines): plain C#, driven by EngineHost. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object obj)
        {
            if (obj is null) return;
            // This takes effect at once; Unity delays destruction to the end of the current frame.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                EngineHost.objects.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.keep = true;
        }

        /// <summary>Clones the object's GameObject with copies of its components.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Where(c => c is not Transform).ToArray())
            {
                // The fields are copied shallowly, so arrays and lists stay shared with the
                // original; Unity's Instantiate copies serialized fields.
                var clone = (Component)c.MemberwiseClone();
                copy.Attach(clone);
                if (clone is MonoBehaviour b) { b.started = false; EngineHost.Call(b, "Awake"); }
            }
            return original is GameObject ? copy : copy.GetComponent(original.GetType());
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type required;
        public RequireComponent(Type requiredComponent) { required = requiredComponent; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, active = true;
        readonly List<MonoBehaviour> asleep = new List<MonoBehaviour>();
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            EngineHost.objects.Add(this);
        }

        internal T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>An inactive object is not found, run or drawn, and its components wake when it is activated.</summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!value) return;
            foreach (var b in asleep.ToArray()) EngineHost.Call(b, "Awake");
            asleep.Clear();
        }

        /// <summary>Adds the [RequireComponent] types first, then the component, then calls its Awake.</summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.required) == null) AddComponent(r.required);
            var c = Attach((Component)Activator.CreateInstance(type));
            if (c is MonoBehaviour b)
            {
                if (active) EngineHost.Call(b, "Awake");
                else asleep.Add(b);
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Calls the named method, public or not, on every component of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray()) EngineHost.Call(c, methodName, value);
        }

        /// <summary>
        /// This matches the whole name only; Unity's Find also accepts a hierarchy path with
        /// slashes.
        /// </summary>
        public static GameObject Find(string name) => EngineHost.objects.FirstOrDefault(o => o.active && o.name == name);
        public static GameObject FindWithTag(string tag) => EngineHost.objects.FirstOrDefault(o => o.active && o.tag == tag);

        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public GUITexture guiTexture => gameObject.guiTexture;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>The stand-in has no parenting, so the local position is the position.</summary>
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waiting;
        internal float until;
        internal int frame;
        internal bool done;
    }
}
