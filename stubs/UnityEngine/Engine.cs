// Stand-in for the Unity host: its player loop, scene loads, clocks and input devices, with the
// static classes the scripts read them through. Scenes are not loaded from files: after a load the
// host builds the objects that the scene would hold. Not Unity itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { H, M, JoystickButton0, JoystickButton1, JoystickButton3, JoystickButton4, JoystickButton5 }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static string sceneToLoad;
        internal static double clock;
        internal static int frame;

        // A fresh start of the player in the named scene, with no objects yet.
        public static void Reset(string level)
        {
            foreach (var g in objects.ToList()) Object.Destroy(g);
            held.Clear();
            down.Clear();
            sceneToLoad = null;
            clock = 0;
            frame = 0;
            Time.timeScale = 1;
            Application.loadedLevelName = level;
        }

        // A key goes down on the next frame's Update.
        public static void Hold(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }
        public static void Release(KeyCode key) => held.Remove(key);

        // One frame of the given real seconds.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            frame++;
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                b.Send("Start");
            }
            foreach (var b in Behaviours()) b.Send("Update");
            down.Clear();
            foreach (var b in Behaviours()) b.AdvanceRoutines();
            foreach (var a in Live<Animation>()) a.time += Time.deltaTime;
            if (sceneToLoad == null) return;
            foreach (var g in objects.Where(g => !g.kept).ToList()) Object.Destroy(g);
            Application.loadedLevelName = sceneToLoad;
            sceneToLoad = null;
        }

        static IEnumerable<MonoBehaviour> Behaviours() => Live<MonoBehaviour>().ToList();

        // The components of active objects, each while it is still there.
        static IEnumerable<T> Live<T>() where T : Component =>
            objects.ToList().SelectMany(g => g.components.OfType<T>().ToList()).Where(c => c && c.gameObject.activeSelf);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}
