// A plain stand-in for the Unity engine (UnityEngine), with only the members the game's scripts and its console player call.
// What a player would see change is printed, one line each, by Debug.Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        /// <summary>
        /// Takes effect at once; Unity destroys the object at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj)
            {
                obj.destroyed = true;
                Debug.Log(obj.name + " destroyed");
            }
        }

        public static implicit operator bool(Object exists) => exists != null && !exists.destroyed;

        protected T Changed<T>(T old, T value, string what)
        {
            if (!Equals(old, value)) Debug.Log(name + what);
            return value;
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = Changed(activeSelf, value, value ? " shown" : " hidden");
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        readonly List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();
        readonly PriorityQueue<string, float> invokes = new PriorityQueue<string, float>();

        // Runs the coroutine to its first yield at once, then resumes it once its WaitForSeconds has passed.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        public void Invoke(string methodName, float time) => invokes.Enqueue(methodName, Time.time + time);

        public bool IsInvoking(string methodName) => invokes.UnorderedItems.Any(i => i.Element == methodName);

        /// <summary>
        /// A method that is not there is silently ignored, and only this component receives it;
        /// Unity's default sends to every component on the GameObject and reports an error when
        /// none has the method.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        public static void print(object message) => Debug.Log(message);

        // The coroutines and Invokes that are due by now.
        internal void RunDue()
        {
            foreach (var due in routines.Where(r => r.at <= Time.time + 0.001f).ToList())
            {
                routines.Remove(due);
                StartCoroutine(due.routine);
            }
            while (invokes.TryPeek(out var methodName, out var at) && at <= Time.time + 0.001f)
            {
                invokes.Dequeue();
                SendMessage(methodName);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> parameters = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => parameters[name] = Changed(GetInteger(name), value, " " + name + " = " + value);

        public int GetInteger(string name) => parameters.GetValueOrDefault(name);
    }

    public class AudioSource : Component
    {
        float level = 1;

        public float volume { get => level; set => level = Changed(level, value, " volume " + value); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    // Kept in PlayerPrefs.txt in the folder the game runs from; Save writes it.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs = new Dictionary<string, string>();

        internal static void Load() => prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static void Save() => File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));

        public static bool HasKey(string key) => prefs.ContainsKey(key);

        public static void SetFloat(string key, float value) => prefs[key] = value.ToString(CultureInfo.InvariantCulture);

        public static void SetInt(string key, int value) => prefs[key] = value.ToString(CultureInfo.InvariantCulture);

        public static float GetFloat(string key) => HasKey(key) ? float.Parse(prefs[key], CultureInfo.InvariantCulture) : 0;

        public static int GetInt(string key) => HasKey(key) ? int.Parse(prefs[key], CultureInfo.InvariantCulture) : 0;
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    // LoadLevel and Quit are requests that the player carries out after the frame.
    public static class Application
    {
        internal static string levelToLoad;
        internal static bool quitting;

        public static void LoadLevel(string name) => levelToLoad = name;

        public static void Quit() => quitting = true;
    }

    public static class Screen
    {
        public static void SetResolution(int width, int height, bool fullscreen) =>
            Debug.Log("Screen " + width + "x" + height + (fullscreen ? " full screen" : ""));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
