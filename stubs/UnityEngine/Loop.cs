// Stand-in for the Unity engine's player loop and scene loading (UnityEngine, UnityEngine.SceneManagement).
// Loop is the small host-facing part that is not Unity API: scene builders, script order, frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Loop
    {
        internal class Timed
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly float due;
            internal Timed(MonoBehaviour owner, string method, float due) { this.owner = owner; this.method = method; this.due = due; }
        }

        internal class Routine
        {
            readonly MonoBehaviour owner;
            readonly IEnumerator routine;
            float waitUntil;

            internal Routine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

            internal void Step()
            {
                // Only WaitForSeconds delays the next step here. Any other yielded value,
                // including a nested coroutine, resumes on the next frame, whereas Unity waits for
                // a nested coroutine to finish.
                if (Time.time < waitUntil) return;
                if (!routine.MoveNext()) owner.routines.Remove(this);
                else if (routine.Current is WaitForSeconds wait) waitUntil = Time.time + wait.seconds;
            }
        }

        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly Dictionary<Type, int> order = new Dictionary<Type, int>();
        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Timed> invokes = new List<Timed>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Action> later = new List<Action>();
        static bool loading;
        static int pendingScene = -1;
        internal static int activeScene;
        public static bool quit;

        public static void Scene(int buildIndex, Action builder) { builders[buildIndex] = builder; }

        // Unity's script execution order: lower runs first; unlisted scripts at 0.
        public static void Order(Type script, int value) { order[script] = value; }

        // Marks a hierarchy as a prefab asset: out of the scene, no Awake or Update until instantiated.
        public static GameObject Asset(GameObject go)
        {
            foreach (GameObject g in go.transform.Hierarchy())
            {
                g.asset = true;
                sceneObjects.Remove(g);
                foreach (Component c in g.components) behaviours.Remove(c as MonoBehaviour);
            }
            return go;
        }

        // Destroys every object, kept ones too: a fresh start of the player.
        public static void Reset()
        {
            foreach (GameObject go in sceneObjects.ToArray()) Kill(go);
            sceneObjects.Clear();
            behaviours.Clear();
            invokes.Clear();
            later.Clear();
            pendingDestroy.Clear();
            pendingScene = -1;
            quit = false;
            Resources.loaded.Clear();
            AudioListener.pause = false;
        }

        // For services' callbacks: runs at the start of the next frame.
        public static void Later(Action action) { later.Add(action); }

        internal static void LoadScene(int buildIndex) { pendingScene = buildIndex; }

        public static void Frames(int count, float deltaTime)
        {
            for (int i = 0; i < count && !quit; i++) Frame(deltaTime);
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            if (pendingScene >= 0) Load();
            foreach (Action a in later.ToArray()) { later.Remove(a); a(); }
            foreach (MonoBehaviour m in Sorted()) if (!m.started && m.enabled && Live(m)) Start(m);
            // Only Update is called each frame here. Unity also calls FixedUpdate and LateUpdate,
            // which this loop never calls.
            foreach (MonoBehaviour m in Sorted()) if (m.started && m.enabled && Live(m)) Call(m, "Update");
            foreach (Timed t in invokes.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
            {
                invokes.Remove(t);
                // Invoking a method that does not exist throws here because Find gives null; Unity
                // logs an error instead.
                if (!t.owner.destroyed) Find(t.owner.GetType(), t.method).Invoke(t.owner, null);
            }
            // Coroutines on an inactive object only pause here and resume when it is active again;
            // Unity stops them when the object is deactivated.
            foreach (MonoBehaviour m in behaviours.ToList())
                foreach (Routine r in m.routines.ToList()) if (Live(m)) r.Step();
            EndOfFrame();
        }

        internal static void EndOfFrame()
        {
            while (pendingDestroy.Count > 0)
            {
                Object o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                if (o is GameObject go) Kill(go);
                else if (o is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    behaviours.Remove(c as MonoBehaviour);
                }
            }
        }

        static void Load()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject go in sceneObjects.ToArray()) if (!go.transform.root.gameObject.keep && !go.destroyed) Kill(go);
            invokes.RemoveAll(t => t.owner.destroyed);
            activeScene = index;
            Time.timeSinceLevelLoad = 0;
            loading = true;
            builders[index]();
            loading = false;
            foreach (MonoBehaviour m in Sorted()) if (!m.awoken && Live(m)) Awake(m);
        }

        /// <summary>
        /// No OnDisable or OnDestroy message is sent here when objects are destroyed, unlike Unity.
        /// </summary>
        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            go.transform.SetParent(null);
            foreach (GameObject g in go.transform.Hierarchy())
            {
                g.destroyed = true;
                sceneObjects.Remove(g);
                foreach (Component c in g.components)
                {
                    c.destroyed = true;
                    if (c is MonoBehaviour m)
                    {
                        behaviours.Remove(m);
                        m.routines.Clear();
                        invokes.RemoveAll(t => t.owner == m);
                    }
                }
            }
        }

        static bool Live(MonoBehaviour m) { return !m.destroyed && m.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Sorted()
        {
            return behaviours.OrderBy(m => order.TryGetValue(m.GetType(), out int o) ? o : 0).ToList();
        }

        internal static void Created(GameObject go) { sceneObjects.Add(go); }

        internal static void Added(MonoBehaviour m)
        {
            if (m.gameObject.asset) return;
            behaviours.Add(m);
            if (!loading && m.gameObject.activeInHierarchy) Awake(m);
        }

        internal static void Instantiated(GameObject copy)
        {
            foreach (GameObject g in copy.transform.Hierarchy())
                foreach (Component c in g.components)
                    if (c is MonoBehaviour m) behaviours.Add(m);
            if (!loading && copy.activeInHierarchy) Activated(copy);
        }

        internal static void Activated(GameObject go)
        {
            if (loading || go.asset) return;
            foreach (GameObject g in go.transform.Hierarchy().ToList())
                foreach (Component c in g.components.ToList())
                    if (c is MonoBehaviour m && !m.awoken && g.activeInHierarchy) Awake(m);
        }

        static void Awake(MonoBehaviour m)
        {
            m.awoken = true;
            Call(m, "Awake");
        }

        static void Start(MonoBehaviour m)
        {
            m.started = true;
            Call(m, "Start");
        }

        internal static void Call(MonoBehaviour m, string method)
        {
            MethodInfo info = Find(m.GetType(), method);
            if (info == null) return;
            object result = info.Invoke(m, null);
            if (result is IEnumerator routine) m.StartCoroutine(routine);
        }

        internal static MethodInfo Find(Type type, string method)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (info != null) return info;
            }
            return null;
        }

        // Application.Quit: OnApplicationQuit on every behaviour, then the loop stops.
        internal static void Quit()
        {
            foreach (MonoBehaviour m in Sorted()) if (!m.destroyed) Call(m, "OnApplicationQuit");
            quit = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Loop.LoadScene(sceneBuildIndex); }

        public static Scene GetActiveScene() { return new Scene { buildIndex = Loop.activeScene }; }
    }
}
