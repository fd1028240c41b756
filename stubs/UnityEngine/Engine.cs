// A stand-in for Unity, not Unity: the frame loop, keys, time and scenes. Unity runs its frames itself;
// here a host (a test, the example) builds what a scene holds and runs each frame with the keys held in it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time;
        public static bool quitRequested;

        // An empty world: no objects, no keys, no scene, time at zero.
        public static void Reset()
        {
            objects.Clear();
            time = 0;
            Input.held.Clear();
            Input.before.Clear();
            quitRequested = false;
            SceneManager.active = "";
        }

        // An object outside the scene, as a prefab is: it gets no calls, only copies of it do.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        // Sets a field, private ones too, as a scene's saved values would.
        public static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        // One frame with these keys held: Start, FixedUpdate, Update, coroutines, LateUpdate, then the destroys.
        public static void RunFrame(params KeyCode[] held)
        {
            Input.before = Input.held;
            Input.held = new HashSet<KeyCode>(held);
            time += Time.deltaTime;
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject obj in objects)
                foreach (Component component in obj.components)
                    if (component is MonoBehaviour script) scripts.Add(script);
            Each(scripts, script => {
                if (script.started) return;
                script.started = true;
                script.Call("Start");
            });
            Each(scripts, script => script.Call("FixedUpdate"));
            Each(scripts, script => script.Call("Update"));
            Each(scripts, script => script.ResumeCoroutines());
            Each(scripts, script => script.Call("LateUpdate"));
            foreach (GameObject obj in objects) obj.components.RemoveAll(component => component.doomed);
            objects.RemoveAll(obj => obj.doomed);
        }

        private static void Each(List<MonoBehaviour> scripts, Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour script in scripts)
                if (!script.doomed && !script.gameObject.doomed && script.gameObject.active) call(script);
        }
    }

    public enum KeyCode
    {
        E, Space, LeftArrow, RightArrow, UpArrow, DownArrow
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !before.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return before.Contains(key) && !held.Contains(key);
        }
    }

    // Each frame is one fixed step.
    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Application
    {
        /// <summary>
        /// This only sets a flag here; Unity closes the player.
        /// </summary>
        public static void Quit()
        {
            Engine.quitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // The host builds what the loaded scene holds, if anything.
    public static class SceneManager
    {
        internal static string active = "";

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        // Every object not kept by DontDestroyOnLoad leaves at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            active = sceneName;
            foreach (GameObject obj in Engine.objects)
                if (!obj.kept) obj.doomed = true;
        }
    }
}
