// Stand-in for the Unity engine: scene objects, their components and the scripts' base classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Player.destroyed.Add(obj);

        /// <summary>Clones the object, its children and its components (fields copied).</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Clone(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject go in Player.objects)
                if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public readonly Transform transform;
        public bool active { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.objects.Add(this);
        }

        public void SetActive(bool value) => active = value;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public Component AddComponent(Type type)
        {
            // Unity would send Awake to a new script here; this stub only creates the component
            // and attaches it.
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Finds the first object of that name that is active with all its parents.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { active = active };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components) copy.components.Add(c.CloneTo(copy));
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CloneTo(GameObject owner)
        {
            // MemberwiseClone copies every field, private ones too, and shares any list or object
            // they refer to; Unity's Instantiate copies only serialized fields.
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Player.Routine> routines = new List<Player.Routine>();

        /// <summary>Runs the coroutine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine handle.
            Player.Routine r = new Player.Routine { body = routine, frame = Player.frame };
            if (Player.Step(this, r)) routines.Add(r);
        }

        internal override Component CloneTo(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.CloneTo(owner);
            c.started = false;
            c.routines = new List<Player.Routine>();
            return c;
        }
    }

    public class Transform : Component
    {
        Transform p;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent => p;

        /// <summary>Keeps the world position and rotation.</summary>
        public void SetParent(Transform parent)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            p?.children.Remove(this);
            p = parent;
            p?.children.Add(this);
            position = pos;
            rotation = rot;
        }

        public Vector3 position
        {
            get => p == null ? localPosition : p.position + p.rotation * localPosition;
            set => localPosition = p == null ? value : Quaternion.Inverse(p.rotation) * (value - p.position);
        }
        public Quaternion rotation
        {
            get => p == null ? localRotation : p.rotation * localRotation;
            set => localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value;
        }
        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        /// <summary>Turns by eulers degrees in local space.</summary>
        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
        /// <summary>Moves by v in local space.</summary>
        public void Translate(Vector3 v) => position = position + rotation * v;

        /// <summary>Turns the forward axis (z) toward the target, keeping world up.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
            if (flat == 0 && d.y == 0) return;
            rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }
}
