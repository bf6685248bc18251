// Stand-in for the running side of the Unity engine that its host drives: the loaded scene's
// objects, one frame step (Start, Update, due invokes, then a requested scene load) and trigger
// contacts. No physics and no rendering.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class pending_invoke
        {
            public MonoBehaviour script;
            public string method;
            public float due;
        }

        public static List<GameObject> objects = new List<GameObject>();
        internal static List<pending_invoke> invokes = new List<pending_invoke>();
        internal static int pending_scene = -1;

        const BindingFlags any_instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The scripts that run: enabled, on an object shown in the hierarchy.
        /// </summary>
        public static List<MonoBehaviour> active_scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeInHierarchy)
                {
                    scripts.AddRange(System.Array.FindAll(o.GetComponents<MonoBehaviour>(), s => s.enabled));
                }
            }
            return scripts;
        }

        /// <summary>
        /// One frame of deltaTime seconds, before Time.timeScale.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour script in active_scripts())
            {
                start(script);
            }
            foreach (MonoBehaviour script in active_scripts())
            {
                start(script);
                call(script, "Update");
            }
            foreach (pending_invoke due in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(due);
                call(due.script, due.method);
            }
            LoadPendingScene();
        }

        /// <summary>
        /// An object tagged tag touches the triggers of the running scripts.
        /// </summary>
        public static void Touch(string tag)
        {
            Collider other = new Collider { gameObject = new GameObject(tag) { tag = tag } };
            objects.Remove(other.gameObject);
            foreach (MonoBehaviour script in active_scripts())
            {
                call(script, "OnTriggerEnter", other);
            }
        }

        /// <summary>
        /// Replaces the scene's objects and their pending invokes when a load was asked for.
        /// </summary>
        public static void LoadPendingScene()
        {
            if (pending_scene < 0)
            {
                return;
            }
            int index = pending_scene;
            pending_scene = -1;
            objects.Clear();
            invokes.Clear();
            SceneManagement.SceneManager.active_scene = new SceneManagement.Scene { buildIndex = index };
            System.Console.WriteLine("scene " + index + " loaded");
            SceneManagement.SceneManager.sceneLoaded?.Invoke(SceneManagement.SceneManager.active_scene);
        }

        static void start(MonoBehaviour script)
        {
            if (!script.started)
            {
                script.started = true;
                call(script, "Start");
            }
        }

        static void call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo found = script.GetType().GetMethod(method, any_instance, null, System.Array.ConvertAll(args, a => a.GetType()), null);
            found?.Invoke(script, args);
        }
    }
}
