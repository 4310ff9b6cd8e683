// Stand-in for Unity's player loop, not Unity itself: holds the scene, builds scenes by name with the
// code that the host program registered, and runs frames as Unity would: Start, FixedUpdate, triggers,
// Update, OnBecameInvisible, then the frame's Destroy calls and level load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string loadedLevel;
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static string levelToLoad;
        static readonly HashSet<Component> started = new HashSet<Component>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Load(string name)
        {
            foreach (GameObject o in objects.ToList()) Remove(o);
            destroyed.Clear();
            levelToLoad = null;
            touching.Clear();
            started.Clear();
            loadedLevel = name;
            scenes[name]();
        }

        // One frame with these keys held (Unity's key names).
        public static void Frame(params string[] keys)
        {
            Input.before = Input.held;
            Input.held = new HashSet<string>(keys);
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours) if (started.Add(b)) Send(b, "Start");
            // FixedUpdate runs exactly once per frame here; Unity runs it as many times as fixed
            // steps fit in the time passed, possibly none.
            foreach (MonoBehaviour b in behaviours) Send(b, "FixedUpdate");
            Triggers();
            foreach (MonoBehaviour b in behaviours) Send(b, "Update");
            Visibility();
            while (destroyed.Count > 0)
            {
                List<Object> list = destroyed.ToList();
                destroyed.Clear();
                foreach (Object o in list) Remove(o);
            }
            if (levelToLoad != null) Load(levelToLoad);
        }

        internal static IEnumerable<Collider> Colliders()
        {
            return objects.Select(o => o.collider).Where(c => c != null && c.enabled);
        }

        internal static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.transform.position = original.transform.position;
            copy.transform.lossyScale = original.transform.lossyScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                // A shallow copy: references a cloned script holds to its original object's
                // components keep pointing at the original, where Unity points them at the copy.
                Component clone = (Component)c.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                Send(clone, "Awake");
            }
            return copy;
        }

        internal static void Send(Component to, string message, params object[] args)
        {
            Type type = to.GetType();
            MethodInfo method;
            if (!methods.TryGetValue((type, message), out method))
                methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try { method.Invoke(to, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); } // Unity logs and goes on
        }

        static void SendAll(GameObject to, string message, Collider other)
        {
            foreach (MonoBehaviour b in to.components.OfType<MonoBehaviour>().ToList()) Send(b, message, other);
        }

        static bool Touch(Transform a, Transform b)
        {
            Vector3 p = a.position, q = b.position, s = a.lossyScale, t = b.lossyScale;
            return Math.Abs(p.x - q.x) <= (s.x + t.x) / 2 && Math.Abs(p.y - q.y) <= (s.y + t.y) / 2
                && Math.Abs(p.z - q.z) <= (s.z + t.z) / 2;
        }

        // Boxes are position ± lossyScale/2; touching counts.
        static void Triggers()
        {
            // Any two enabled colliders that touch get trigger messages here; Unity sends them
            // only when one collider is a trigger and one of the objects has a Rigidbody.
            List<Collider> colliders = Colliders().ToList();
            List<(Collider, Collider)> pairs = new List<(Collider, Collider)>(); // in the order the objects were made
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Touch(colliders[i].transform, colliders[j].transform)) pairs.Add((colliders[i], colliders[j]));
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>(pairs);
            foreach ((Collider a, Collider b) in pairs)
            {
                string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                SendAll(a.gameObject, message, b);
                SendAll(b.gameObject, message, a);
            }
            foreach ((Collider a, Collider b) in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (!objects.Contains(a.gameObject) || !objects.Contains(b.gameObject)) continue;
                SendAll(a.gameObject, "OnTriggerExit", b);
                SendAll(b.gameObject, "OnTriggerExit", a);
            }
            touching = now;
        }

        // The renderers that were in the Main Camera's view last frame and are not now.
        static void Visibility()
        {
            // Only the Main Camera's box in x and y is checked here; Unity sends OnBecameInvisible
            // once no camera, the editor's included, renders the object.
            GameObject main = GameObject.Find("Main Camera");
            if (main == null) return;
            Camera cam = main.GetComponent<Camera>();
            foreach (GameObject o in objects.ToList())
            {
                Renderer r = o.renderer;
                if (r == null) continue;
                bool was = r.inView;
                r.inView = InView(o, cam);
                if (was && !r.inView && r.enabled) SendAll(o, "OnBecameInvisible", null);
            }
        }

        public static bool InView(GameObject o)
        {
            return InView(o, GameObject.Find("Main Camera").GetComponent<Camera>());
        }

        static bool InView(GameObject o, Camera cam)
        {
            Vector3 p = o.transform.position, s = o.transform.lossyScale, c = cam.transform.position;
            return Math.Abs(p.x - c.x) <= cam.orthographicSize * cam.aspect + s.x / 2
                && Math.Abs(p.y - c.y) <= cam.orthographicSize + s.y / 2;
        }

        static void Remove(Object o)
        {
            GameObject g = o as GameObject;
            Component c = o as Component;
            if (g != null && objects.Remove(g))
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnDestroy");
            else if (c != null && objects.Contains(c.gameObject) && c.gameObject.components.Remove(c))
                Send(c, "OnDestroy");
        }
    }
}
