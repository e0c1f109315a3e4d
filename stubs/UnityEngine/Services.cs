// Unity engine stand-in (not Unity): PlayerPrefs in memory, Debug, Resources (blank placeholders
// for the missing art), Input and Screen as the host sets them, Application and Handheld.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) { if (EngineHost.LogToConsole) Console.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
    }

    public static class Resources
    {
        /// <summary>
        /// Any path gives a new blank object named after the path, unlike Unity, which returns null
        /// when no asset is found there.
        /// </summary>
        public static Object Load(string path) { return new Texture2D { name = path }; }
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
    }

    public static class Input
    {
        private static bool held, heldBefore;
        private static Touch[] current = new Touch[0];
        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return current.Length; } }
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static Touch GetTouch(int index) { return current[index]; }
        /// <summary>
        /// Only button 0 is tracked, so every other button reads as not held, unlike Unity, which
        /// also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldBefore; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && heldBefore; }

        internal static void SetMouse(Vector2 position, bool isHeld) { mousePosition = position; held = isHeld; }
        internal static void SetTouches(Touch[] touches) { current = touches ?? new Touch[0]; }
        internal static void EndFrame() { heldBefore = held; }
        internal static void Reset() { held = heldBefore = false; current = new Touch[0]; mousePosition = new Vector3(0, 0, 0); }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
    }

    public static class Handheld
    {
        internal static string lastMovie;
        public static bool PlayFullScreenMovie(string path) { lastMovie = path; return true; }
    }
}
