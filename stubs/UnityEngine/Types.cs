// Stand-in for the Unity engine's values and services (not rebuilt here): vectors without rotation maths,
// time, input, audio, saved prefs in memory, and Application calls that print and keep what they ask for.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)System.Math.Sqrt(x * x + y * y + z * z); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    // Keeps the Euler angles it was made from.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }

        public override string ToString()
        {
            return eulerAngles.ToString();
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static readonly Color blue = new Color { b = 1, a = 1 };

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public static int FloorToInt(float f)
        {
            return (int)System.Math.Floor(f);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    /// <summary>
    /// Only two keys, unlike Unity's KeyCode, which lists every key; the host's Enum.Parse rejects
    /// any other name.
    /// </summary>
    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode held;

        public static bool GetKey(KeyCode key)
        {
            return key != KeyCode.None && key == held;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    // Prints each call; the level asked for and the quit stay for the host to act on.
    public static class Application
    {
        public static string levelAsked;
        public static bool quit;

        public static void Quit()
        {
            System.Console.WriteLine("Application.Quit");
            quit = true;
        }

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("Application.OpenURL " + url);
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(index.ToString());
        }

        public static void LoadLevel(string name)
        {
            System.Console.WriteLine("Application.LoadLevel " + name);
            levelAsked = name;
        }
    }

    public enum ScreenOrientation { Unknown, LandscapeLeft }

    public static class Screen
    {
        /// <summary>
        /// A plain field here; in Unity, setting orientation turns the device screen.
        /// </summary>
        public static ScreenOrientation orientation;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
