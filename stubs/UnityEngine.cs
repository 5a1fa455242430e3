// Stand-in for the Unity engine (namespace UnityEngine): the objects, maths and services that the
// game's scripts use, as Unity behaves. Engine.cs plays the player's loop over them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string object_name;
        internal bool destroyed;
        public virtual string name { get => object_name; set => object_name = value; }

        // Unity's destroyed objects compare equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool a_null = a is null || a.destroyed, b_null = b is null || b.destroyed;
            return a_null || b_null ? a_null && b_null : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Engine.Instantiate(original, position);
        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
        internal Object Copy() => (Object)MemberwiseClone();
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active_self = true;
        internal bool prefab;
        public string tag = "Untagged";

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        GameObject alive => destroyed ? throw new MissingReferenceException(name + " has been destroyed") : this;
        public GameObject gameObject => this;
        public Transform transform => alive.GetComponent<Transform>();
        public bool activeSelf => active_self;
        public bool activeInHierarchy
        {
            get
            {
                var parent = alive.transform.parent;
                return active_self && !prefab && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (alive.active_self == value) return;
            bool was = activeInHierarchy;
            active_self = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this);
        }

        public T GetComponent<T>()
        {
            foreach (var c in alive.components) if (c is T t) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (need.type != null && components.Find(need.type.IsInstanceOfType) == null) AddComponent(need.type);
            var c = (Component)Activator.CreateInstance(type);
            c.game_object = this;
            components.Add(c);
            return c;
        }

        public bool CompareTag(string t) => tag == t;
    }

    public class Component : Object
    {
        internal GameObject game_object;
        public GameObject gameObject => game_object;
        public Transform transform => game_object.transform;
        public override string name { get => game_object.name; set => game_object.name = value; }
        public bool CompareTag(string t) => game_object.CompareTag(t);
        public T GetComponent<T>() => game_object.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enabled_sent, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        Vector3 world_position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        Transform parent_transform;
        internal List<Transform> children = new List<Transform>();

        // A child keeps its offset from its parent.
        public Vector3 position
        {
            get => world_position;
            set
            {
                var move = value - world_position;
                world_position = value;
                foreach (var child in children) child.position += move;
            }
        }
        public Transform parent { get => parent_transform; set => SetParent(value); }
        public void SetParent(Transform p)
        {
            parent_transform?.children.Remove(this);
            parent_transform = p;
            p?.children.Add(this);
        }
        internal void Detach(Transform new_parent)
        {
            children = new List<Transform>();
            parent_transform = null;
            SetParent(new_parent);
        }
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
        public void Rotate(Vector3 euler) => eulerAngles += euler;
        internal IEnumerable<Transform> Tree()
        {
            yield return this;
            foreach (var child in children.ToArray())
                foreach (var t in child.Tree()) yield return t;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static bool operator ==(Vector2 a, Vector2 b) => (a - b).x * (a - b).x + (a - b).y * (a - b).y < 1e-10f;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override bool Equals(object o) => o is Vector2 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        // Unity's approximate equality: differences under about 1e-5 compare equal.
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static Color white => new Color(1, 1, 1);
        public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        // The upper bound is never returned.
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.time;
    }

    public enum KeyCode { LeftArrow, RightArrow }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;
        public static bool GetKeyDown(KeyCode key) => Engine.keys_down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Engine.keys_up.Contains(key);
        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.mouse_up;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int default_value = 0) => values.TryGetValue(key, out var v) && v is int i ? i : default_value;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string default_value = "") => values.TryGetValue(key, out var v) && v is string s ? s : default_value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static event Action quitting;
        public static NetworkReachability internetReachability => Engine.reachability;
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
            Engine.opened_url = url;
        }
        public static void Quit()
        {
            quitting?.Invoke();
            Engine.quit = true;
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; } =
            new Guid(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).ToString("N");
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; }
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; }
    }

    // Asks the game server stand-in at once; `yield return www` resumes the next frame.
    public class WWW
    {
        public string text { get; }
        public WWW(string url)
        {
            text = Engine.reachability == NetworkReachability.NotReachable ? "" : GameServer.Answer(url);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int yield_frame;
        internal double resume_at;
        internal bool done;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // Done at the end of the frame.
        public static void LoadScene(string name) => Engine.scene_to_load = name;
        public static Scene GetActiveScene() => new Scene { name = Engine.scene_name };
    }
}
