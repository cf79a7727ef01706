// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform). Unity itself is not rebuilt: Host.cs runs the scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        [NonSerialized] readonly int instanceId = ++lastId;
        [NonSerialized] string objectName;
        [NonSerialized] internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsMissing(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        /// <summary>A destroyed object equals null and tests false, as in Unity.</summary>
        public static implicit operator bool(Object o) { return !IsMissing(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool aMissing = IsMissing(a), bMissing = IsMissing(b);
            if (aMissing || bMissing) return aMissing && bMissing;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsMissing(this); }
        public override int GetHashCode() { return instanceId; }
        /// <summary>
        /// Only the short type name is used here, giving "Cube (GameObject)", where Unity writes
        /// the full one, as in "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Host.ScheduleDestroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Host.ScheduleDestroy(obj, t); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Host.Instantiate(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Host.Instantiate(original, position, rotation);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (T found in Host.FindActive<T>()) return found;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return new List<T>(Host.FindActive<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal Transform ownTransform;
        [NonSerialized] internal bool activeSelfFlag = true;
        /// <summary>False for prefabs and other assets: they get no messages and Find does not see them.</summary>
        [NonSerialized] internal bool inScene;
        [NonSerialized] string tagName = "Untagged";

        public int layer;

        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components) : this(name, true, Array.IndexOf(components, typeof(RectTransform)) >= 0)
        {
            foreach (Type t in components)
                if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }

        /// <summary>The engine's own constructor: registered in the scene or not, no messages yet.</summary>
        internal GameObject(string name, bool register, bool rect = false)
        {
            this.name = name;
            ownTransform = rect ? new RectTransform() : new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            if (register) Host.Register(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return ownTransform; } }
        /// <summary>
        /// Any string is stored as the tag here, while Unity rejects a tag that is not defined in
        /// the project with an error.
        /// </summary>
        public string tag { get { return tagName; } set { tagName = value; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return activeSelfFlag && (ownTransform.parentTransform == null || ownTransform.parentTransform.owner.activeInHierarchy); }
        }

        /// <summary>Unity's old property: reads activeInHierarchy, writes through SetActive.</summary>
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            Host.ActivationChanged(this, was);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t) found.Add(t);
            return found.ToArray();
        }

        /// <summary>The first T on this object or an active child, depth first.</summary>
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in ownTransform.children)
            {
                if (!child.owner.activeInHierarchy) continue;
                T found = child.owner.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            Host.ComponentAdded(c);
            return c;
        }

        /// <summary>Calls the named method on every MonoBehaviour of this object, if it is active.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && Host.Send(mb, methodName, value == null ? null : new[] { value }))
                    received = true;
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>The first active object in the scene with this name.</summary>
        public static GameObject Find(string name)
        {
            // Names are compared whole; Unity reads a name containing '/' as a path down the
            // hierarchy, which this stub matches only as plain text.
            foreach (GameObject go in Host.SceneObjects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }

        /// <summary>Lets a copy made by Instantiate give itself fresh state that must not be shared.</summary>
        internal virtual void OnCloned() { }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                Host.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled { get { return enabledFlag && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

        public Coroutine StartCoroutine(string methodName)
        {
            IEnumerator routine = Host.InvokeForRoutine(this, methodName);
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine(routine);
        }

        public void StopAllCoroutines() { Host.StopCoroutines(this); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        [SerializeField] Vector3 localPositionValue;
        [SerializeField] Quaternion localRotationValue = Quaternion.identity;
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Quaternion localRotation
        {
            get { return localRotationValue; }
            set { localRotationValue = Quaternion.Normalized(value); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPositionValue : parentTransform.position + parentTransform.rotation * localPositionValue; }
            set { localPositionValue = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * Quaternion.Normalized(value); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            bool wasActive = owner.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
            Host.ActivationChanged(owner, wasActive);
        }

        public void LookAt(Transform target) { LookAt(target.position); }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.magnitude > 1E-05f) rotation = Quaternion.LookRotation(direction, Vector3.up);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotationValue * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    /// <summary>A UI element's transform; sizeDelta is its size, centred on its position, for touches.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        internal bool Contains(Vector2 point)
        {
            Vector3 p = position;
            return Math.Abs(point.x - p.x) <= sizeDelta.x / 2 && Math.Abs(point.y - p.y) <= sizeDelta.y / 2;
        }
    }
}
