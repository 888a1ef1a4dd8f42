// Stand-in for the Unity engine: only what the scripts in src/ call. Scenes, rendering and the player loop are not here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> all = new List<GameObject>();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string name;

        public GameObject() { all.Add(this); }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public static GameObject Find(string name) { return all.Find(g => g.name == name); }

        public void SendMessage(string methodName, object value)
        {
            // Only public methods are found here, and a missing one is skipped silently; Unity
            // also reaches non-public methods and by default logs an error when nothing receives.
            foreach (MonoBehaviour component in components)
                component.GetType().GetMethod(methodName)?.Invoke(component, new[] { value });
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept only in memory here, while Unity saves them to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) { return ints.GetValueOrDefault(key, defaultValue); }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public enum TouchPhase { Began }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        // The current touches, put here by the host's part (the example or a test).
        public static readonly List<Touch> touches = new List<Touch>();
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }
}
