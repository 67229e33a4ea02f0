// Stand-in for the Unity engine (the host), written for this game's build: the immediate-mode
// GUI (it draws nothing; it keeps what OnGUI showed in the last frame) and Gizmos.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;
        static List<string> showing = new List<string>();
        static string clicking, clicked;

        /// <summary>Host: the button and text-area texts and drawn textures OnGUI showed in the last frame, in order.</summary>
        public static List<string> shown { get; private set; } = new List<string>();

        /// <summary>Host: clicks the button with that text in the next frame.</summary>
        public static void Click(string buttonText) { clicking = buttonText; }

        internal static void BeginFrame()
        {
            showing = new List<string>();
            clicked = clicking;
            clicking = null;
        }

        internal static void EndFrame()
        {
            shown = showing;
            clicked = null;
        }

        internal static void Reset()
        {
            color = Color.white;
            depth = 0;
            showing = new List<string>();
            shown = new List<string>();
            clicking = clicked = null;
        }

        public static bool Button(Rect position, string text)
        {
            showing.Add(text);
            return text == clicked;
        }

        public static string TextArea(Rect position, string text)
        {
            showing.Add(text);
            return text;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            showing.Add("texture " + (image == null ? "" : image.name) + " alpha " + color.a.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
