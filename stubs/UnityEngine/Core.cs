// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Vector3,
// Debug, Application's log event, Resources, TextAsset, Sprite and SpriteRenderer. Objects have no
// rendering; a prefab that has no file is a blank placeholder whose Find and GetComponent supply the
// child and component asked for, so the code's paths exist.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject gameObject)
            {
                return gameObject.Clone(null) as T;
            }
            // Unity's Instantiate also takes a component, cloning its whole GameObject and
            // returning the matching component of the copy; this stub throws for anything but a
            // GameObject.
            throw new NotSupportedException("the stand-in instantiates GameObjects only");
        }

        /// <summary>The components of that type on active GameObjects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component =>
            GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.Components.Prepend(g.transform)).OfType<T>().ToArray();

        /// <summary>
        /// Unity defers destruction to the end of the frame, removes a component when given one,
        /// and makes a destroyed object compare equal to null. Here a GameObject goes at once, a
        /// component argument does nothing, and the object never equals null.
        /// </summary>
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.DestroyObject();
        }

        /// <summary>
        /// Unity's ToString appends the type in parentheses after the name; this gives the bare
        /// name.
        /// </summary>
        public override string ToString() => this.name;
    }

    public class GameObject : Object
    {
        /// <summary>Every live GameObject, for the stand-in's physics and screen dump.</summary>
        internal static readonly List<GameObject> All = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        /// <summary>A blank placeholder supplies any child and component asked for.</summary>
        internal bool IsPlaceholder;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            this.transform = new Transform();
            this.transform.Attach(this);
            All.Add(this);
        }

        public Transform transform { get; }

        /// <summary>The first active GameObject of that name.</summary>
        public static GameObject Find(string name) => All.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public GameObject gameObject => this;

        public int layer { get; set; }

        public bool activeSelf => this.active;

        public bool activeInHierarchy => this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            this.active = value;
        }

        public T GetComponent<T>() where T : Component => (T)this.GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            if (type == typeof(Transform))
            {
                return this.transform;
            }
            Component component = this.components.FirstOrDefault(type.IsInstanceOfType);
            if (component == null && this.IsPlaceholder && !type.IsAbstract)
            {
                component = this.AddComponent(type);
                component.FillPlaceholder();
            }
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.Attach(this);
            this.components.Add(component);
            return component;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject clone = new GameObject(parent == null ? this.name + "(Clone)" : this.name)
            {
                IsPlaceholder = this.IsPlaceholder, active = this.active, layer = this.layer,
            };
            foreach (Component component in this.components)
            {
                Component copy = component.CloneComponent();
                copy.Attach(clone);
                clone.components.Add(copy);
            }
            clone.transform.localPosition = this.transform.localPosition;
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            foreach (Transform child in this.transform.Children.ToArray())
            {
                child.gameObject.Clone(clone.transform);
            }
            return clone;
        }

        internal IEnumerable<Component> Components => this.components;

        internal void DestroyObject()
        {
            foreach (Transform child in this.transform.Children.ToArray())
            {
                child.gameObject.DestroyObject();
            }
            this.transform.SetParent(null);
            this.active = false;
            All.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        public Transform transform => this.gameObject.transform;

        internal void Attach(GameObject owner)
        {
            this.gameObject = owner;
            // The name is copied once here, whereas Unity's Component.name always reads and writes
            // the GameObject's name, so renaming the GameObject later leaves this copy stale.
            this.name = owner.name;
        }

        public T GetComponent<T>() where T : Component => this.gameObject.GetComponent<T>();

        /// <summary>What a placeholder's component holds when it is supplied; most hold nothing.</summary>
        internal virtual void FillPlaceholder()
        {
        }

        internal virtual Component CloneComponent() => (Component)this.MemberwiseClone();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> Children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Only positions add up: unlike Unity, a parent's rotation and scale play no part.
            get => this.parent == null ? this.localPosition : this.parent.position + this.localPosition;
            set => this.localPosition = this.parent == null ? value : value - this.parent.position;
        }

        public int childCount => this.Children.Count;

        public Transform GetChild(int index) => this.Children[index];

        public void SetParent(Transform newParent) => this.SetParent(newParent, true);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = this.position;
            this.parent?.Children.Remove(this);
            this.parent = newParent;
            newParent?.Children.Add(this);
            if (worldPositionStays)
            {
                this.position = world;
            }
        }

        /// <summary>Finds a descendant by a path of child names separated by '/'.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = current.Children.FirstOrDefault(c => c.gameObject.name == part);
                if (next == null && current.gameObject.IsPlaceholder)
                {
                    GameObject child = new GameObject(part) { IsPlaceholder = true };
                    child.transform.SetParent(current, false);
                    next = child.transform;
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }
    }

    public struct Vector3 : IEquatable<Vector3>
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => a.Equals(b);
        public static bool operator !=(Vector3 a, Vector3 b) => !a.Equals(b);

        /// <summary>
        /// Approximate per axis within 1e-5; Unity's Equals compares each component exactly, and
        /// only its == is approximate.
        /// </summary>
        public bool Equals(Vector3 other) => Math.Abs(this.x - other.x) < 1e-5f && Math.Abs(this.y - other.y) < 1e-5f && Math.Abs(this.z - other.z) < 1e-5f;
        public override bool Equals(object obj) => obj is Vector3 other && this.Equals(other);
        public override int GetHashCode() => 0;
        public override string ToString() => $"({this.x:0.00}, {this.y:0.00}, {this.z:0.00})";
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception,
    }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Report(object message, LogType type)
        {
            string text = message?.ToString() ?? "Null";
            Console.WriteLine(type == LogType.Log ? text : $"[{type}] {text}");
            // Unity passes a stack trace here; the stub always gives an empty string.
            logMessageReceived?.Invoke(text, "", type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Application.Report(message, LogType.Log);
        public static void LogError(object message) => Application.Report(message, LogType.Error);
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }

        /// <summary>Missing art: a blank sprite named after the placeholder it sits on.</summary>
        internal override void FillPlaceholder()
        {
            this.sprite = new Sprite { name = this.gameObject.name };
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>No prefab files ship here, so every prefab path gives its blank placeholder (the same one each time).</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) != typeof(GameObject))
            {
                return null;
            }
            if (!prefabs.TryGetValue(path, out GameObject prefab))
            {
                prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1)) { IsPlaceholder = true };
                GameObject.All.Remove(prefab);
                prefabs.Add(path, prefab);
            }
            return prefab as T;
        }
    }
}
