// Stand-in for the Unity engine's player loop: the host's side, which Unity keeps to itself. It runs frames
// (Awake, Start, Update, coroutines, OnRenderImage, OnGUI), passes the mouse and keys in, and shows what was drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Keys held down, for Input.GetKey.</summary>
        public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();

        /// <summary>Values of Input.GetAxisRaw, by axis name.</summary>
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

        /// <summary>The screen: one line per thing the last frame drew (blits, then the OnGUI pass).</summary>
        public static readonly List<string> Drawn = new List<string>();

        /// <summary>The scene last asked for, by name or build index; loading only records it.</summary>
        public static string Scene;

        public static bool QuitRequested;

        internal static readonly HashSet<KeyCode> Tapped = new HashSet<KeyCode>();
        internal static Vector2? click;
        static int frameCount;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator body;
            public int frame;
            public double at;
        }

        /// <summary>A mouse click at a GUI point (y down) for the next OnGUI pass.</summary>
        public static void Click(float x, float y) => click = new Vector2(x, y);

        /// <summary>A key pressed and released within the next frame.</summary>
        public static void Tap(KeyCode key) => Tapped.Add(key);

        /// <summary>The host's scene change: every object goes, with its coroutines and invokes.</summary>
        public static void Clear()
        {
            GameObject.all.Clear();
            routines.Clear();
            Scene = null;
            QuitRequested = false;
        }

        public static void Frame()
        {
            foreach (var b in Live())
                if (!b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            foreach (var b in Live().Where(b => b.enabled && !b.started).ToList())
                if (b.isActiveAndEnabled && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in Live())
                if (b.started && b.isActiveAndEnabled)
                    Call(b, "Update");
            foreach (var r in routines.ToList())
                if (r.frame < frameCount && Time.now >= r.at - 1e-6 && !Step(r))
                    routines.Remove(r);
            Drawn.Clear();
            var frame = new RenderTexture { name = "frame" };
            foreach (var b in Live())
                if (b.started && b.isActiveAndEnabled && b.GetComponent<Camera>() is Camera camera && camera.enabled)
                    Call(b, "OnRenderImage", frame, null);
            foreach (var b in Live())
                if (b.started && b.isActiveAndEnabled)
                    Call(b, "OnGUI");
            click = null;
            Tapped.Clear();
            Time.now += Time.timeScale / 60.0;
            Time.real += 1 / 60.0;
            frameCount++;
        }

        static List<MonoBehaviour> Live() =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        /// <summary>Calls a script's method by name, whatever its visibility, as Unity sends its messages.</summary>
        internal static object Call(object target, string name, params object[] args)
        {
            var method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }

        /// <summary>Runs a coroutine to its first yield at once; the frames resume it from there.</summary>
        internal static void Run(IEnumerator body)
        {
            var routine = new Routine { body = body };
            if (Step(routine))
                routines.Add(routine);
        }

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext())
                return false;
            routine.frame = frameCount;
            routine.at = Time.now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }
    }
}
