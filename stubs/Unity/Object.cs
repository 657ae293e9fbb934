// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). Unity cannot run here; this keeps only what the game's
// scripts call, with the behaviour they rely on. EngineLoop drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string _name = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>Destroys obj at the end of the current frame, or t seconds later.</summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (!ReferenceEquals(obj, null))
            {
                EngineLoop.ScheduleDestroy(obj, t);
            }
        }

        /// <summary>The stand-in holds a single scene, so every object is kept anyway.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            // Unlike == here, and unlike Unity's Equals, which also treats a destroyed object as
            // equal to null, this compares references only, so a destroyed object is not Equal to
            // null.
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool _activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            transform = t;
            EngineLoop.Register(this);
        }

        public string tag { get; set; }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        internal bool activeInHierarchy
        {
            get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unlike Unity, this only sets the flag and sends no OnEnable or OnDisable message to the
        /// components.
        /// </summary>
        public void SetActive(bool value)
        {
            _activeSelf = value;
        }

        /// <summary>Adds the component and calls its Awake at once, as Unity does.</summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            if (component is Transform)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                Transform added = (Transform)(Component)component;
                added.TakeOver(transform);
                components[components.IndexOf(transform)] = added;
                transform = added;
                return component;
            }
            components.Add(component);
            EngineLoop.Awake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T)
                {
                    found.Add((T)(object)c);
                }
            }
            return found.ToArray();
        }

        /// <summary>Looks on this object first, then down through its children.</summary>
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null)
            {
                return own;
            }
            // Unlike Unity, whose GetComponentInChildren by default skips inactive GameObjects,
            // this search ignores whether any object in the tree is active.
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in components.ToArray())
            {
                c.DestroyNow();
            }
            transform.SetParent(null);
            destroyed = true;
            EngineLoop.Unregister(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            EngineLoop.SendMessage(this, "OnDestroy");
            destroyed = true;
            if (gameObject != null)
            {
                gameObject.components.Remove(this);
            }
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            // Unlike Unity, setting enabled here sends no OnEnable or OnDisable message.
            set { _enabled = value; }
        }
    }

    /// <summary>
    /// Unity's message methods (Awake, Start, Update, LateUpdate, OnDestroy, OnTriggerEnter,
    /// OnTriggerExit) are found by name, private or not, and called by EngineLoop.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public MonoBehaviour()
        {
        }

        /// <summary>Runs the routine to its first yield now; EngineLoop resumes it later.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Unity's StartCoroutine returns a Coroutine handle; this stub returns nothing.
            EngineLoop.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        private Vector3 _localPosition;
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale = Vector3.one;

        /// <summary>Pitch (x) and yaw (y) in degrees; rotation is not inherited from parents.</summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return _parent; }
        }

        public Vector3 localPosition
        {
            get { return _localPosition; }
            set { _localPosition = value; }
        }

        public Vector3 position
        {
            // Unlike Unity, the world position is only the sum of local positions up the parent
            // chain; the parents' scale and rotation are not applied.
            get { return _parent == null ? _localPosition : _parent.position + _localPosition; }
            set { _localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Vector3 forward
        {
            get
            {
                double pitch = eulerAngles.x * Math.PI / 180;
                double yaw = eulerAngles.y * Math.PI / 180;
                return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
            }
            set
            {
                Vector3 dir = value.normalized;
                if (dir == Vector3.zero)
                {
                    return;
                }
                float yaw = (float)(Math.Atan2(dir.x, dir.z) * 180 / Math.PI);
                float pitch = (float)(-Math.Asin(Math.Max(-1f, Math.Min(1f, dir.y))) * 180 / Math.PI);
                eulerAngles = new Vector3((pitch + 360) % 360, (yaw + 360) % 360, eulerAngles.z);
            }
        }

        /// <summary>Keeps the world position, as Unity's SetParent does; null unparents.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (_parent != null)
            {
                _parent.children.Remove(this);
            }
            _parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            position = world;
        }

        internal void TakeOver(Transform old)
        {
            _localPosition = old._localPosition;
            localScale = old.localScale;
            eulerAngles = old.eulerAngles;
            children.AddRange(old.children);
            foreach (Transform child in children)
            {
                child._parent = this;
            }
            if (old._parent != null)
            {
                old._parent.children[old._parent.children.IndexOf(old)] = this;
                _parent = old._parent;
            }
        }
    }

    public class RectTransform : Transform
    {
    }
}
