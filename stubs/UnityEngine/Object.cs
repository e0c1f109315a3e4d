// Unity engine stand-in (not Unity): objects, components, behaviours and the hierarchy, with only
// the members the game calls. Messages, coroutines and frames are run by EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static void Destroy(Object obj) { EngineHost.QueueDestroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null && go.transform.parent == null) go.kept = true;
        }

        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        /// <summary>
        /// An Object that is not a Component, such as a GameObject, prints only its name here,
        /// unlike Unity, which adds the type's full name in brackets after the name.
        /// </summary>
        public override string ToString() { return name; }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                // Turning a MonoBehaviour off sends it no OnDisable here, unlike Unity, which
                // calls OnDisable when an enabled behaviour on an active object is disabled.
                if (value && this is MonoBehaviour mb && owner.activeInHierarchy && mb.awoken) EngineHost.SendMessageTo(mb, "OnEnable");
            }
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal double wakeAt;
        internal Coroutine waitFor;
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
        {
            this.owner = owner; this.root = root; this.methodName = methodName;
            stack.Push(root);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartRoutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var method = EngineHost.FindMethod(GetType(), methodName);
            // As in Unity, the number of values given must match the method's parameters; else
            // nothing starts.
            object[] args = value == null ? new object[0] : new[] { value };
            if (method.GetParameters().Length != args.Length)
            {
                Debug.Log("Failed to call function " + methodName + " of class " + GetType().Name);
                return null;
            }
            return EngineHost.StartRoutine(this, (IEnumerator)method.Invoke(this, args), methodName);
        }
        public void StopCoroutine(IEnumerator routine) { EngineHost.StopRoutines(this, c => c.root == routine); }
        public void StopCoroutine(string methodName) { EngineHost.StopRoutines(this, c => c.methodName == methodName); }
        public void StopAllCoroutines() { EngineHost.StopRoutines(this, c => true); }
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;
        private readonly Transform ownTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            EngineHost.Register(this);
        }

        public Transform transform { get { return ownTransform; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            c.owner = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) EngineHost.Awaken(mb);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (!c.destroyed && c is T t) return t;
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) EngineHost.Activated(this);
            if (was && !activeInHierarchy) EngineHost.Deactivated(this);
        }

        public static GameObject Find(string name)
        {
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in EngineHost.Objects)
            {
                if (go.name != parts[0] || !go.activeInHierarchy || (rootOnly && go.transform.parent != null)) continue;
                Transform t = go.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // The world position is only the parent's world position plus localPosition, with no
            // rotation or scale, unlike Unity, which applies the parent's full transform to the
            // local position.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = world;
            if (!was && gameObject.activeInHierarchy) EngineHost.Activated(gameObject);
            if (was && !gameObject.activeInHierarchy) EngineHost.Deactivated(gameObject);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        /// <summary>
        /// relativeTo is ignored, so Space.Self moves the same way as Space.World, unlike Unity,
        /// which turns a Self translation by the object's own rotation.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo) { position = position + translation; }
    }
}
