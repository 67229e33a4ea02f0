// Stand-in for the Unity engine (the host), written for this game's build: Time, Input,
// Application (level loads and the requests sent to the web page), Screen and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The stand-in's fixed frame step, in seconds of unscaled time.</summary>
        const float frameStep = 0.02f;
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            // Each frame advances by a fixed 0.02 s times timeScale, unlike Unity, where deltaTime
            // follows the real frame time; at timeScale 1, 50 frames make one second.
            deltaTime = frameStep * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = time = timeSinceLevelLoad = 0f;
            frameCount = 0;
        }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> wanted = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly bool[] mouse = new bool[3];

        /// <summary>Host: holds a key down from the next frame on (GetKeyDown for that frame), or
        /// lets it go (GetKeyUp for the next frame).</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed) wanted.Add(key);
            else wanted.Remove(key);
        }

        public static void SetKey(string name, bool pressed) { SetKey(Code(name), pressed); }

        /// <summary>Host: the value GetAxis gives for that axis until set again.</summary>
        public static void SetAxis(string name, float value) { axes[name] = value; }

        /// <summary>Host: holds a mouse button down or lets it go.</summary>
        public static void SetMouseButton(int button, bool pressed) { mouse[button] = pressed; }

        internal static void Advance()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode k in wanted) if (!held.Contains(k)) down.Add(k);
            foreach (KeyCode k in held) if (!wanted.Contains(k)) up.Add(k);
            held.Clear();
            held.UnionWith(wanted);
        }

        internal static void Reset()
        {
            wanted.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
            axes.Clear();
            Array.Clear(mouse, 0, mouse.Length);
        }

        static readonly Dictionary<string, KeyCode> names = new Dictionary<string, KeyCode>
        {
            { "space", KeyCode.Space }, { "escape", KeyCode.Escape }, { ".", KeyCode.Period },
            { "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow },
        };

        static KeyCode Code(string name)
        {
            if (names.TryGetValue(name, out KeyCode k)) return k;
            if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
            return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetKey(string name) { return GetKey(Code(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(Code(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(Code(name)); }
        /// <summary>
        /// Only Jump is mapped, to Space; any other name is read as a key name, whereas Unity looks
        /// buttons up in its Input Manager.
        /// </summary>
        public static bool GetButton(string name) { return GetKey(name == "Jump" ? KeyCode.Space : Code(name)); }
        public static bool GetMouseButton(int button) { return mouse[button]; }

        public static float GetAxis(string name)
        {
            // An axis never set gives 0 here, whereas Unity throws for an axis not defined in its
            // Input Manager.
            return axes.TryGetValue(name, out float v) ? v : 0f;
        }
    }

    public enum KeyCode
    {
        None = 0, Space = 32, Period = 46,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Escape = 27, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
    }

    public static class Application
    {
        internal static string requestedLevel;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Host: what the game asked of the web page, in order, as text.</summary>
        public static readonly List<string> pageRequests = new List<string>();

        public static void LoadLevel(string name) { requestedLevel = name; }

        /// <summary>
        /// Records the script text and runs nothing, whereas Unity hands it to the web page.
        /// </summary>
        public static void ExternalEval(string script) { pageRequests.Add(script); }

        public static void ExternalCall(string functionName, params object[] args)
        {
            var parts = Array.ConvertAll(args, a => a is string s ? "'" + s + "'" : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture));
            pageRequests.Add(functionName + "(" + string.Join(",", parts) + ")");
        }

        internal static void Reset()
        {
            requestedLevel = null;
            loadedLevelName = "";
            pageRequests.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 600 in this stub, whereas Unity reports the real window size.
        /// </summary>
        public static int width = 800, height = 600;
        public static bool lockCursor, showCursor = true, fullScreen;

        internal static void Reset()
        {
            lockCursor = fullScreen = false;
            showCursor = true;
        }
    }

    public static class Debug
    {
        /// <summary>Host: what the scripts logged, in order.</summary>
        public static readonly List<string> logged = new List<string>();

        public static void Log(object message)
        {
            logged.Add(Convert.ToString(message));
        }
    }
}
