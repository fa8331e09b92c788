// Stand-in for Unity's UnityEngine input and immediate GUI (Input, KeyCode, Screen, GUI, GUIContent):
// the host or a test sets what is held and where the pointer is; GUI calls are recorded, not drawn. See README.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { C = 99, Space = 32, Escape = 27, RightArrow = 275, LeftArrow = 276 }

    public static class Input
    {
        private static readonly HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static GameObject hovered, pressed;

        public static Vector3 mousePosition { get; set; }

        /// <summary>The object the pointer rests on (set by the host or a test).</summary>
        public static GameObject pointerObject { get; set; }

        /// <summary>Holds or releases a key by Unity's name ("escape", "space", "c", "1"), a virtual button
        /// ("Fire1", "Fire2", "Jump") or "mouse 0", the left mouse button.</summary>
        public static void Hold(string name, bool down)
        {
            if (down) held.Add(name); else held.Remove(name);
        }

        public static void SetAxis(string name, float value) { axes[name] = value; }

        private static string Name(KeyCode key)
        {
            switch (key)
            {
                case KeyCode.RightArrow: return "right";
                case KeyCode.LeftArrow: return "left";
                default: return key.ToString().ToLowerInvariant();
            }
        }

        private static bool Down(string name) { return held.Contains(name) && !heldBefore.Contains(name); }

        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKey(KeyCode key) { return held.Contains(Name(key)); }
        public static bool GetKeyDown(string name) { return Down(name); }
        public static bool GetButton(string name) { return held.Contains(name); }
        public static bool GetButtonDown(string name) { return Down(name); }
        public static bool GetMouseButtonDown(int button) { return Down("mouse " + button); }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }

        /// <summary>OnMouseEnter, OnMouseOver, OnMouseDown, OnMouseDrag, OnMouseUp and OnMouseExit for the
        /// object under the pointer.</summary>
        internal static void SendMouseMessages()
        {
            GameObject now = Object.IsNull(pointerObject) ? null : pointerObject;
            if (!Object.IsNull(hovered) && hovered != now) hovered.SendMessage("OnMouseExit", null, SendMessageOptions.DontRequireReceiver);
            if (now != null && now != hovered) now.SendMessage("OnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
            hovered = now;
            if (now != null) now.SendMessage("OnMouseOver", null, SendMessageOptions.DontRequireReceiver);
            if (Down("mouse 0") && now != null)
            {
                pressed = now;
                now.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
            }
            else if (held.Contains("mouse 0") && !Object.IsNull(pressed))
                pressed.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
            if (!held.Contains("mouse 0") && !Object.IsNull(pressed))
            {
                pressed.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
                pressed = null;
            }
        }

        internal static void EndFrame()
        {
            heldBefore.Clear();
            heldBefore.UnionWith(held);
        }

        internal static void Reset()
        {
            held.Clear();
            heldBefore.Clear();
            axes.Clear();
            hovered = pressed = pointerObject = null;
            mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width { get { return 800; } }
        public static int height { get { return 600; } }
        public static bool lockCursor { get; set; }
    }

    public class GUIContent
    {
        public string text;
        public string tooltip;

        public GUIContent(string text) : this(text, "") { }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
    }

    public static class GUI
    {
        /// <summary>A control drawn by OnGUI.</summary>
        public sealed class Control
        {
            public string kind;
            public Rect rect;
            public string text;
            public string tooltip;

            public override string ToString() { return kind + " " + rect + " \"" + text + "\"" + (tooltip == "" ? "" : " tooltip \"" + tooltip + "\""); }
        }

        private static List<Control> drawing = new List<Control>();

        /// <summary>What OnGUI drew in the last frame.</summary>
        public static List<Control> drawn { get; private set; } = new List<Control>();

        /// <summary>The tooltip of the control under the pointer, once it has been drawn this frame.</summary>
        public static string tooltip { get; set; } = "";

        /// <summary>The pointer in GUI space: y measured from the top of the screen.</summary>
        private static Vector2 Pointer { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

        private static bool Draw(string kind, Rect rect, GUIContent content)
        {
            drawing.Add(new Control { kind = kind, rect = rect, text = content.text ?? "", tooltip = content.tooltip ?? "" });
            bool over = rect.Contains(Pointer);
            if (over && !string.IsNullOrEmpty(content.tooltip)) tooltip = content.tooltip;
            return over;
        }

        public static void Label(Rect position, string text) { Draw("Label", position, new GUIContent(text)); }

        /// <summary>True when the left button goes down this frame with the pointer in the button.</summary>
        public static bool Button(Rect position, string text) { return Button(position, new GUIContent(text)); }

        public static bool Button(Rect position, GUIContent content)
        {
            return Draw("Button", position, content) && Input.GetMouseButtonDown(0);
        }

        internal static void BeginFrame()
        {
            drawing = new List<Control>();
            tooltip = "";
        }

        internal static void EndFrame() { drawn = drawing; }

        internal static void Reset()
        {
            drawing = new List<Control>();
            drawn = new List<Control>();
            tooltip = "";
        }
    }
}
