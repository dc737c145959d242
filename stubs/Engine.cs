// Stand-in for the Unity engine: the objects, components and services that the game's scripts
// call, and a frame loop for a host that builds a scene in code. No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            // Only this object's own components are copied, each shallowly, so list and array
            // fields stay shared, and no children are copied. Unity's Instantiate clones the whole
            // hierarchy together with its serialized fields.
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                copy.Add(component.Clone());
            }
            return copy;
        }

        public static void DestroyImmediate(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.transform.parent = null;
            // Only this object leaves the scene list, with no OnDestroy call, and its children
            // stay in the list. Unity destroys the children too.
            GameObject.scene.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        // Every object of the loaded scene, children included.
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        internal bool kept;

        public Transform transform;

        public string tag = "Untagged";

        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SetActive(bool value)
        {
            bool enabling = value && !this.activeSelf;
            this.activeSelf = value;
            // OnEnable goes only to this object's behaviours, and deactivating sends nothing.
            // Unity also enables the active children and calls OnDisable.
            if (enabling)
            {
                this.SendMessage("OnEnable");
            }
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            this.Add(component);
            return component;
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            component.name = this.name;
            this.components.Add(component);
        }

        // Calls the named method, private ones too, on each behaviour of the object.
        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no behaviour defines is ignored silently here. By default Unity
            // reports an error for a message with no receiver.
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToArray())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return this.gameObject.CompareTag(tag);
        }

        internal Component Clone()
        {
            return (Component)this.MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled
        {
            get { return this.enabled && this.gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Invocation { due = Time.time + time, target = this, methodName = methodName });
        }

        internal void Call(string methodName, object value)
        {
            MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;

        private readonly List<Transform> children = new List<Transform>();

        // The offset from the parent, so a child rides along when its parent moves.
        private Vector3 localPosition;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Only the parent's position counts here. Parent rotation and scale play no part,
            // unlike in Unity's Transform.
            get { return this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.localPosition; }
            set { this.localPosition = this.parentTransform == null ? value : value - this.parentTransform.position; }
        }

        public Transform parent
        {
            get { return this.parentTransform; }
            set
            {
                Vector3 world = this.position;
                if (this.parentTransform != null)
                {
                    this.parentTransform.children.Remove(this);
                }
                this.parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                this.position = world;
            }
        }

        public int childCount
        {
            get { return this.children.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.children.ToArray().GetEnumerator();
        }
    }

    public class Rigidbody2D : Component
    {
        public float rotation;

        public Vector2 velocity;

        public float gravityScale = 1;
    }

    public class Collider2D : Component
    {
        public Bounds bounds;
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;

        public bool flipY;

        public Vector2 size = new Vector2(1, 1);

        public Bounds bounds
        {
            get { return new Bounds(this.transform.position, new Vector3(this.size.x * this.transform.localScale.x, this.size.y * this.transform.localScale.y)); }
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public bool loop;

        public void Play()
        {
            this.isPlaying = true;
        }

        public void Pause()
        {
            this.isPlaying = false;
        }

        public void Stop()
        {
            this.isPlaying = false;
        }
    }

    public class Animator : Component
    {
        // Every trigger set, in order, for the host to see.
        public readonly List<string> triggers = new List<string>();

        /// <summary>
        /// Only records the name; no state machine runs, as it would in Unity.
        /// </summary>
        public void SetTrigger(string name)
        {
            this.triggers.Add(name);
        }
    }

    // The host's side: runs frames of the loaded scene and the Invoke calls that come due.
    public static class Host
    {
        internal class Invocation
        {
            public float due;
            public MonoBehaviour target;
            public string methodName;
        }

        internal static readonly List<Invocation> invokes = new List<Invocation>();

        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            GameObject[] objects = GameObject.scene.ToArray();
            // Start for each behaviour not started yet, then Update for all.
            foreach (string pass in new[] { "Start", "Update" })
            {
                foreach (GameObject gameObject in objects.Where(o => o.activeInHierarchy))
                {
                    foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToArray())
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            behaviour.Call("Start", null);
                        }
                        if (pass == "Update")
                        {
                            behaviour.Call("Update", null);
                        }
                    }
                }
            }
            foreach (Invocation invocation in invokes.Where(i => i.due <= Time.time).ToArray())
            {
                invokes.Remove(invocation);
                invocation.target.Call(invocation.methodName, null);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;

        public static float timeScale = 1;

        public static float time;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // The keys held down, set by the host.
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            // Values live in memory for this process only, unlike Unity's PlayerPrefs, which are
            // saved between runs.
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public enum SystemLanguage
    {
        English,
        French,
        Spanish
    }

    public static class Application
    {
        // Set by the host.
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        public static bool isMobilePlatform;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Gizmos
    {
        // Every line drawn, for the host to see.
        public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3 from, Vector3 to)>();

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            lines.Add((from, to));
        }
    }
}
