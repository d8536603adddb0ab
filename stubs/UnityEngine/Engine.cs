// Stand-in for Unity's player loop and scene loading (HOST): the frame of shared/STANDIN.md, the
// build list and SceneManager/Application loads. It is not the engine; see the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // HOST: the host drives the game one frame of 0.02 s at a time.
    public static class Engine
    {
        const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static readonly HashSet<Object> toDestroy = new HashSet<Object>();
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static int pendingScene = -1;
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static float fixedTime;

        // HOST: takes a built tree out of the scene; Instantiate copies it into the scene.
        public static void MakePrefab(GameObject root)
        {
            root.inScene = false;
            objects.Remove(root);
            components.RemoveAll(c => c.gameObject == root);
            foreach (Transform child in root.transform.children)
            {
                MakePrefab(child.gameObject);
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            if (pendingScene >= 0)
            {
                Load();
            }
            Time.deltaTime = FrameTime * Time.timeScale;
            for (int i = 0; i < components.Count; i++)
            {
                if (Live(components[i], false) && started.Add(components[i]))
                {
                    Call(components[i], "Start");
                }
            }
            fixedTime += Time.deltaTime;
            while (fixedTime >= FrameTime - 0.0001f)
            {
                fixedTime -= FrameTime;
                CallAll("FixedUpdate");
                Physics2D.Step(FrameTime);
            }
            // Unlike Unity's loop, no LateUpdate pass follows Update here.
            CallAll("Update");
            // Each live coroutine advances one step every frame, whatever it yields. Unity would
            // hold a coroutine that yields WaitForSeconds or another coroutine until that wait
            // ends.
            foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToArray())
            {
                if (!c.Key || !c.Key.gameObject.activeInHierarchy || !c.Value.MoveNext())
                {
                    coroutines.Remove(c);
                }
            }
            foreach (Object o in toDestroy)
            {
                Remove(o);
            }
            toDestroy.Clear();
        }

        static void Load()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject o in objects.ToArray())
            {
                if (o.transform.parent == null && !o.keep)
                {
                    Remove(o);
                }
            }
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            Console.WriteLine("[scene " + index + " " + scenes[index].Key + "]");
            scenes[index].Value();
        }

        // Destroys a component, or a GameObject with all its children.
        static void Remove(Object o)
        {
            Component c = o as Component;
            if (c != null && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                components.Remove(c);
                started.Remove(c);
                return;
            }
            GameObject go = c != null ? c.gameObject : (GameObject)o;
            foreach (Transform child in go.transform.children.ToArray())
            {
                Remove(child.gameObject);
            }
            go.destroyed = true;
            go.transform.SetParent(null);
            objects.Remove(go);
            components.RemoveAll(x => x.gameObject == go);
            started.RemoveWhere(x => x.gameObject == go);
        }

        static bool Live(Component c, bool mustHaveStarted)
        {
            Behaviour b = c as Behaviour;
            return c is MonoBehaviour && b.enabled && !c.IsDestroyed() && c.gameObject.inScene
                && c.gameObject.activeInHierarchy && (!mustHaveStarted || started.Contains(c));
        }

        static void CallAll(string method)
        {
            foreach (Component c in components.ToArray())
            {
                if (Live(c, true))
                {
                    Call(c, method);
                }
            }
        }

        // Lifecycle and collision methods are private: found by name, as Unity finds them. A
        // script's exception is logged and the frame goes on.
        internal static void Call(Component c, string method, params object[] args)
        {
            string key = c.GetType().FullName + "." + method;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = m;
            }
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(c, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        // HOST: settable. The language is Russian where the machine's culture is, else English.
        public static SystemLanguage systemLanguage = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ru"
            ? SystemLanguage.Russian : SystemLanguage.English;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static event Action quitting;

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index);
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }

        // The store opening: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("[open " + url + "]");
        }

        /// <summary>
        /// This only raises quitting. Unlike a Unity player, which then closes, nothing stops here;
        /// Program ends its loop from that event.
        /// </summary>
        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public enum SystemLanguage
    {
        English,
        Russian
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // HOST: the next build index is this scene's.
        public static void AddScene(string name, System.Action builder)
        {
            Engine.scenes.Add(new System.Collections.Generic.KeyValuePair<string, System.Action>(name, builder));
        }

        // Takes effect at the start of the next frame.
        public static void LoadScene(int index)
        {
            if (index < 0 || index >= Engine.scenes.Count)
            {
                Debug.Log("Scene " + index + " is not in the build list");
                return;
            }
            Engine.pendingScene = index;
        }

        public static void LoadScene(string name)
        {
            LoadScene(Engine.scenes.FindIndex(s => s.Key == name));
        }
    }
}
