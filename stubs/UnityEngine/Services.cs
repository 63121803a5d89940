// Stand-in for Unity's static services (PlayerPrefs, Time, Input, Screen, Application, Resources, Debug, Handheld),
// coroutine waits, scene loading, the immediate-mode GUI and its enums and attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>One in-memory store for the whole run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void Save()
        {
        }

        public static void DeleteAll() => values.Clear();
    }

    /// <summary>Each frame is 1/60 s; game time is scaled by timeScale, real time is not.</summary>
    public static class Time
    {
        internal static double now, real;

        public static float timeScale { get; set; } = 1;

        public static float deltaTime => timeScale / 60;

        public static float time => (float)now;

        public static float realtimeSinceStartup => (float)real;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Tapped.Contains(key);

        /// <summary>
        /// Reads the same tap set as GetKeyDown, so both are true in the same frame, and taking a
        /// key out of Engine.Held never gives a key-up; in Unity, releasing a held key does.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => Engine.Tapped.Contains(key);

        public static bool GetKey(KeyCode key) => Engine.Tapped.Contains(key) || Engine.Held.Contains(key);

        public static float GetAxisRaw(string axisName) => Engine.Axes.TryGetValue(axisName, out var value) ? value : 0;
    }

    /// <summary>The code's 800 x 480 reference layout.</summary>
    public static class Screen
    {
        /// <summary>
        /// Fixed here; in Unity these give the window's or the device's resolution.
        /// </summary>
        public static int width => 800;

        public static int height => 480;
    }

    public static class Application
    {
        const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

        public static void LoadLevel(string name) => Engine.Scene = name;

        public static void LoadLevel(int index) => Engine.Scene = index.ToString();

        public static void Quit() => Engine.QuitRequested = true;

        public static void OpenURL(string url) => Debug.Log("open URL " + url);

        /// <summary>
        /// Writes the same stored image whatever the frame shows, and ignores superSize; Unity
        /// captures the rendered frame at the end of that frame.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize) => File.WriteAllBytes(filename, Convert.FromBase64String(BlankPng));
    }

    public static class Resources
    {
        /// <summary>A texture named after the path when Resources/path.png lies beside the program, else null.</summary>
        public static Object Load(string path) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>The phone's activity indicator: each call is logged.</summary>
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Debug.Log("activity indicator style " + style);

        public static void StartActivityIndicator() => Debug.Log("activity indicator started");

        public static void StopActivityIndicator() => Debug.Log("activity indicator stopped");
    }

    /// <summary>Counts scaled game time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation
    {
        internal string scene;
        bool allow = true;

        /// <summary>
        /// Reads true before anything sets it, yet only setting it to true records the scene; in
        /// Unity, a load left at the default true activates by itself once it has loaded.
        /// </summary>
        public bool allowSceneActivation
        {
            get => allow;
            set
            {
                allow = value;
                if (value)
                    Engine.Scene = scene;
            }
        }
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add("texture " + (image?.name ?? "none") + " " + position);

        /// <summary>True for the first button that holds the click, which uses the click up.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add("button " + style.name + " " + position);
            if (Engine.click is Vector2 point && position.Contains(point))
            {
                Engine.click = null;
                return true;
            }
            return false;
        }

        public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add("label " + text + " " + position);
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
        public int fontSize;
        public Font font;
        public FontStyle fontStyle;
        public TextAnchor alignment;
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public enum KeyCode
    {
        Escape, C, P, Q, E, Home, LeftShift, RightShift, LeftControl, RightControl
    }

    public enum FontStyle
    {
        BoldAndItalic
    }

    public enum TextAnchor
    {
        MiddleCenter
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large, Small
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Scene = sceneBuildIndex.ToString();

        /// <summary>Loads without activating until allowSceneActivation is set true.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => new AsyncOperation { scene = sceneBuildIndex.ToString() };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Nothing is called on it: it makes the namespaces that LevelSelector imports exist.</summary>
    public static class GameCenterPlatform
    {
    }
}
