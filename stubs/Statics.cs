// Stand-in for Unity's Time, Input, KeyCode, Screen, Application, Debug and PlayerPrefs, and the
// attributes HideInInspector and AddComponentMenu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>The frame's scaled step; inside FixedUpdate, the fixed step.</summary>
        public static float deltaTime => Host.deltaTime;

        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key);
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 1920 by 1080 here, whatever the display, where Unity reports the
        /// real window size.
        /// </summary>
        public static int width => 1920;

        public static int height => 1080;
    }

    public static class Application
    {
        /// <summary>The URLs opened, in order.</summary>
        public static readonly List<string> openedURLs = new List<string>();

        public static bool quitRequested;

        public static string version => "1.0";

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Debug.Log("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            // Quit only sets the flag and logs, where Unity's player would close.
            quitRequested = true;
            Debug.Log("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Whole numbers by key, kept in a plain text file of "key value" lines.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") is string p && p != "" ? p : "PlayerPrefs.txt";

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (File.Exists(Path))
                    foreach (string line in File.ReadAllLines(Path))
                    {
                        int space = line.LastIndexOf(' ');
                        if (space > 0 && int.TryParse(line.Substring(space + 1), out int v)) values[line.Substring(0, space)] = v;
                    }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteAll() => Values.Clear();

        public static void Save() => File.WriteAllLines(Path, Values.Select(kv => kv.Key + " " + kv.Value));
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
