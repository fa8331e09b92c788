// Stand-in for Unity's UnityEngine object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour and the attributes scripts carry): plain objects kept by Engine, see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    /// <summary>
    /// Only a one-type constructor exists in this stub; Unity's RequireComponent also takes two or
    /// three types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menu name is dropped in this stub, while Unity keeps it for the Add Component menu.
        /// </summary>
        public AddComponentMenu(string menuName) { }
    }

    public class Object
    {
        private static int made;
        private string objectName = "";
        internal bool destroyed;
        internal readonly int id = ++made;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>True when the object is missing or has been destroyed, as Unity's null check.</summary>
        internal static bool IsNull(object o) { return o is null || (o is Object u && u.destroyed); }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other is null) return destroyed;
            return other is Object o && this == o;
        }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Clone(original, position, rotation);
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
        public static void DestroyObject(Object obj) { Engine.Destroy(obj, 0); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        private string tagValue = "Untagged";

        public int layer;

        internal GameObject(string name, bool intoScene)
        {
            this.name = name;
            var t = new Transform();
            t.go = this;
            components.Add(t);
            if (intoScene) Engine.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public string tag { get { return tagValue; } set { tagValue = value; } }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c)).ToArray(); }

        /// <summary>
        /// Every child is searched with no check of active state, unlike Unity, which by default
        /// passes over inactive objects.
        /// </summary>
        public Component GetComponentInChildren(Type type)
        {
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform child in transform)
            {
                c = child.gameObject.GetComponentInChildren(type);
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>Adds the component (and those its [RequireComponent] names); on a scene object its script wakes.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (inScene && c is MonoBehaviour mb) Engine.Wake(mb);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public bool CompareTag(string tag) { return tagValue == tag; }

        /// <summary>
        /// The whole name is compared with no path handling and no check of active state, unlike
        /// Unity, where a name with '/' is read as a path through the hierarchy and only active
        /// objects are found.
        /// </summary>
        public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(g => g.name == name); }

        public static GameObject FindWithTag(string tag) { return Engine.scene.FirstOrDefault(g => g.tag == tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.scene.Where(g => g.tag == tag).ToArray(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        /// <summary>Calls the method on every script of this object that has it.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Engine.SendTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                received |= Engine.SendTo(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Renderer renderer { get { return go.renderer; } }
        public GUITexture guiTexture { get { return go.guiTexture; } }
        public ParticleEmitter particleEmitter { get { return go.GetComponent<ParticleEmitter>(); } }
        public HingeJoint hingeJoint { get { return go.GetComponent<HingeJoint>(); } }

        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }
        public bool CompareTag(string tag) { return go.CompareTag(tag); }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            go.SendMessageUpwards(methodName, value, options);
        }

        /// <summary>A copy of this component for a clone's object: the engine's own parts copy all their
        /// state; a script is made anew and gets the public fields of its own classes, arrays copied.</summary>
        internal virtual Component CloneFor(GameObject owner)
        {
            Component c;
            if (GetType().Assembly == typeof(Component).Assembly)
                c = (Component)MemberwiseClone();
            else
            {
                c = (Component)Activator.CreateInstance(GetType(), true);
                foreach (FieldInfo f in Engine.ScriptFields(GetType()))
                {
                    object v = f.GetValue(this);
                    f.SetValue(c, v is System.Array a ? a.Clone() : v);
                }
                if (this is Behaviour b) ((Behaviour)c).enabled = b.enabled;
            }
            c.go = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        private bool enabledValue = true;

        /// <summary>
        /// Setting this only stores the flag in this stub, unlike Unity, which calls the script's
        /// OnEnable or OnDisable when the value changes.
        /// </summary>
        public bool enabled { get { return enabledValue; } set { enabledValue = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        /// <summary>Calls the method after time seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
        internal int waitFrame;
        internal double waitUntil;
        internal Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
