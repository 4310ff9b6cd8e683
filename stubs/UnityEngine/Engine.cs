// Stand-in for Unity's engine (UnityEngine), not Unity itself: only the types and members that the
// scripts in src/ call, written from those calls. Host.cs runs the frame loop that Unity would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 here; in Unity deltaTime is the time the last frame took, and is the fixed
        /// step only inside FixedUpdate.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
    }

    public class Object
    {
        public string name;
        // Unity destroys at the end of the frame.
        public static void Destroy(Object obj) { Host.destroyed.Add(obj); }
        /// <summary>
        /// Only a GameObject can be copied here: any other Object fails the cast, while Unity also
        /// copies a component together with its object.
        /// </summary>
        public static Object Instantiate(Object original) { return Host.Instantiate((GameObject)original); }
        internal Object Clone() { return (Object)MemberwiseClone(); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // Awake runs when the component is added to an object of the scene.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (Host.objects.Contains(this)) Host.Send(component, "Awake");
            return component;
        }

        public static GameObject Find(string name) { return Host.objects.FirstOrDefault(o => o.name == name); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) { Console.WriteLine(message); }
    }

    // No parents here, so lossyScale is the object's own scale.
    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// A settable field here; in Unity lossyScale is read-only.
        /// </summary>
        public Vector3 lossyScale = new Vector3(1, 1, 1);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Material
    {
        public string name;
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
        internal bool inView;
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Component
    {
        public float orthographicSize = 5;
        public float aspect = 16f / 9f;
    }

    public enum KeyCode { Comma, Period, LeftArrow, RightArrow, UpArrow, DownArrow }

    // Keys by Unity's names; the host says which are held each frame.
    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        static readonly string[] names = { ",", ".", "left", "right", "up", "down" };

        /// <summary>
        /// A name the stub does not know just reads as not held; Unity throws for an unknown key
        /// name.
        /// </summary>
        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }
        public static bool GetKeyUp(string name) { return before.Contains(name) && !held.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(names[(int)key]); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(names[(int)key]); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(names[(int)key]); }
    }

    public static class Physics
    {
        // The enabled colliders whose box meets the sphere.
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Host.Colliders().Where(c =>
            {
                Vector3 p = c.transform.position, s = c.transform.lossyScale;
                float dx = Math.Max(Math.Abs(position.x - p.x) - s.x / 2, 0);
                float dy = Math.Max(Math.Abs(position.y - p.y) - s.y / 2, 0);
                float dz = Math.Max(Math.Abs(position.z - p.z) - s.z / 2, 0);
                return dx * dx + dy * dy + dz * dz <= radius * radius;
            }).ToArray();
        }
    }

    public static class Application
    {
        // Unity loads the level at the end of the frame.
        public static void LoadLevel(string name) { Host.levelToLoad = name; }
    }
}
