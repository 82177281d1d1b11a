// Stand-in for Unity's engine (UnityEngine), the host of the game, which is not rebuilt here: only the
// members the scripts call, plus the little that Unity's part (the start, the tests) needs to lay out a
// level's objects and send them calls. The loaded level lives in memory; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool kept;

        // The object, with all under it, outlives the next level load.
        public static void DontDestroyOnLoad(Object target) => target.kept = true;
    }

    public class GameObject : Object
    {
        // The objects of the loaded level, in the order they were made.
        public static readonly List<GameObject> loaded = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            loaded.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        // Calls the method on each component that has it; an inactive object gets nothing.
        public void SendMessage(string methodName, object value = null)
        {
            if (!active) return;
            foreach (Component c in components.ToArray())
            {
                MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag) => loaded.Find(g => g.active && g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => loaded.FindAll(g => g.active && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        // Set once the component's constructor has run: as in Unity, a constructor can't reach its object.
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        // The old Component.active: its game object's active state.
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class BoxCollider : Collider { }
    public class Rigidbody : Component { public Vector3 velocity; }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = new Quaternion { w = 1 };
        public Transform parent;
        public Transform root => parent == null ? this : parent.root;

        // The euler angles in degrees, each 0 to 360, in Unity's order: about z, then x, then y.
        public Vector3 localEulerAngles
        {
            get
            {
                Quaternion q = localRotation;
                return new Vector3(Degrees(Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1))),
                    Degrees(Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y))),
                    Degrees(Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))));
            }
            set { localRotation = new Quaternion { w = 1 }; Rotate(value); }
        }

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

        // Turns in the object's own axes by the euler angles in degrees: about y, then x, then z.
        public void Rotate(Vector3 eulers)
        {
            Turn(eulers.y, 0, 1, 0);
            Turn(eulers.x, 1, 0, 0);
            Turn(eulers.z, 0, 0, 1);
        }

        void Turn(float degrees, float ax, float ay, float az)
        {
            Quaternion a = localRotation;
            float s = (float)Math.Sin(degrees * Math.PI / 360), c = (float)Math.Cos(degrees * Math.PI / 360);
            float bx = ax * s, by = ay * s, bz = az * s;
            localRotation = new Quaternion
            {
                w = a.w * c - a.x * bx - a.y * by - a.z * bz,
                x = a.w * bx + a.x * c + a.y * bz - a.z * by,
                y = a.w * by + a.y * c + a.z * bx - a.x * bz,
                z = a.w * bz + a.z * c + a.x * by - a.y * bx
            };
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion { public float x, y, z, w; }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public enum KeyCode { Y = 121 }

    public class ExecuteInEditMode : Attribute { }

    // The save, kept in memory.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    // What Unity's part holds: keys, and a touch on the screen (null when none).
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3? touch;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class GUI
    {
        public static bool Button(Rect r, string text) =>
            Input.touch is Vector3 t && t.x >= r.x && t.x < r.x + r.width && t.y >= r.y && t.y < r.y + r.height;
    }

    public static class Application
    {
        public static int loadedLevel;
        // Unity's part lays out the asked-for level's objects here, as the scene would.
        public static Action<int> levelLoading;

        // No browser here: the URL is written out.
        public static void OpenURL(string url) => Console.WriteLine(url);

        public static void LoadLevel(int index)
        {
            GameObject.loaded.RemoveAll(g => !g.transform.root.gameObject.kept);
            loadedLevel = index;
            levelLoading?.Invoke(index);
        }
    }
}
