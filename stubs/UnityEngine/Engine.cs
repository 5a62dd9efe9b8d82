// Stand-in for the Unity engine's player loop and its static services (Time, Input, scenes,
// PlayerPrefs, Application, Debug). Engine itself is not Unity's: play/ runs the frames through it.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("play")]

namespace UnityEngine
{
    internal static class Engine
    {
        internal const float frame = 0.02f;
        internal static Action<int> sceneBuilder;
        internal static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<GameObject> destroys = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, double at, Action run)> waits = new List<(MonoBehaviour, double, Action)>();
        static double now;
        static int scene = -1;

        internal static void Wait(MonoBehaviour owner, float seconds, Action run)
        {
            waits.Add((owner, now + seconds, run));
        }

        internal static void LoadScene(int index)
        {
            scene = index;
        }

        internal static void Frame()
        {
            Input.down = Input.pressed;
            Input.pressed = new HashSet<KeyCode>();
            now += frame * (double)Time.timeScale;
            foreach (var b in behaviours.ToArray())
            {
                if (b.enabled && b.gameObject.activeInHierarchy)
                    b.Tick();
            }
            var due = waits.FindAll(w => w.at <= now + 1e-6);
            waits.RemoveAll(due.Contains);
            foreach (var w in due)
                w.run();
            foreach (var o in destroys)
            {
                objects.Remove(o);
                behaviours.RemoveAll(b => b.gameObject == o);
                waits.RemoveAll(w => w.owner.gameObject == o);
            }
            destroys.Clear();
            if (scene >= 0)
            {
                objects.Clear();
                behaviours.Clear();
                waits.Clear();
                Application.loadedLevel = scene;
                scene = -1;
                Debug.Log("Scene " + Application.loadedLevel);
                sceneBuilder(Application.loadedLevel);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this in-memory dictionary while the process runs, whereas Unity's
        /// PlayerPrefs also saves them to disk; only integer keys exist here.
        /// </summary>
        internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index)
        {
            Engine.LoadScene(index);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            // Unity's Quit closes the running player; here it only prints and raises the flag that
            // ends Program's input loop.
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Writes to standard output, where Unity writes to its console and log.
            Console.WriteLine(message);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }
    }
}
