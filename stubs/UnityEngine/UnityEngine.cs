// Stand-in for Unity's engine API (UnityEngine), which is not rebuilt: only the members the game's
// scripts call, behaving as they rely on, and the little the console host in example/ needs to run them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Unlike Unity's print, which logs to the Unity console, this stub writes to the debugger
        /// output.
        /// </summary>
        public static void print(object message) => System.Diagnostics.Debug.WriteLine(message);
    }

    // Animation is the renderer's part: nothing plays the values.
    public class Animator : Component
    {
        public void SetInteger(string name, int value) { }
    }

    public class GameObject
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
        /// components.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeSelf);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color green => new Color(0f, 1f, 0f, 1f);
        public static Color yellow => new Color(1f, 0.92f, 0.016f, 1f);
        public static Color red => new Color(1f, 0f, 0f, 1f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        // The scripts read it only inside FixedUpdate, where Unity gives fixedDeltaTime.
        public static float deltaTime => fixedDeltaTime;
    }

    public static class Application
    {
        // Read by the host after the current step or click: the level asked for (-1: none), and whether the game ends.
        public static int levelToLoad = -1;
        public static bool quitting;

        public static void LoadLevel(int index) => levelToLoad = index;

        public static void Quit() => quitting = true;
    }

    // Kept in a file: the host loads it when the game starts, and Save writes it when the game ends.
    public static class PlayerPrefs
    {
        static string file;
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    var p = line.Split(' ', 3);
                    values[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
                }
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, values.Select(v => (v.Value is int ? "i " : v.Value is float ? "f " : "s ") + v.Key + " " + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }

        public GameObject[] GetRootGameObjects() => GameObject.scene.ToArray();
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        // For the host: an empty scene with this build index takes the old one's place.
        public static void NewScene(int buildIndex)
        {
            GameObject.scene.Clear();
            active = new Scene { buildIndex = buildIndex };
        }
    }
}
