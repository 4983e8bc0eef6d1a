// Stand-in for the Unity engine's immediate-mode GUI (GUI, Event, GUIStyle, GUIContent) and its
// 2D components (GUITexture, GUIText, TextMesh): controls answer the current Event, and a Repaint
// records what would be drawn in EngineHost.Drawn. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseDown, MouseUp, KeyDown, ScrollWheel, Repaint, Used }

    public class Event
    {
        public static Event current;
        public EventType type;
        public Vector2 mousePosition;
        public Vector2 delta;
        public char character;
        public void Use() => type = EventType.Used;
    }

    public enum TextAnchor { MiddleCenter }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }

    public class GUIStyleState
    {
        public Color textColor;
        public Texture2D background;
    }

    public class GUIStyle
    {
        public static GUIStyle none => new GUIStyle();
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public RectOffset padding = new RectOffset();
        public TextAnchor alignment;
        public Font font;
        public int fontSize;
        public float fixedHeight;
    }

    public class GUIContent
    {
        public string text;
        public GUIContent(string text) { this.text = text; }
    }

    public static class GUI
    {
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        internal static string focused = "";
        static string nextName;
        static readonly Stack<(Rect clip, Vector2 offset)> scrolls = new Stack<(Rect, Vector2)>();

        /// <summary>Each OnGUI call starts with a fresh matrix and no scroll view.</summary>
        internal static void BeginCall()
        {
            matrix = Matrix4x4.identity;
            nextName = null;
            scrolls.Clear();
        }

        static Rect ToScreen(Rect r)
        {
            if (scrolls.Count > 0) { r.x += scrolls.Peek().offset.x; r.y += scrolls.Peek().offset.y; }
            Vector3 min = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), max = matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
            return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
        }

        static bool Visible(Rect screen) => scrolls.Count == 0 || scrolls.Peek().clip.Overlaps(screen);

        static bool Under(Rect screen) =>
            screen.Contains(Event.current.mousePosition) && (scrolls.Count == 0 || scrolls.Peek().clip.Contains(Event.current.mousePosition));

        static Rect Draw(string kind, Rect r, string content)
        {
            var screen = ToScreen(r);
            if (Event.current.type == EventType.Repaint && Visible(screen)) EngineHost.Drawn.Add(new DrawnItem(kind, screen, content));
            return screen;
        }

        /// <summary>True on a MouseUp inside the button.</summary>
        static bool Press(Rect r, string content)
        {
            var screen = Draw("Button", r, content);
            // Any MouseUp inside counts as a press here; Unity also needs the MouseDown to have
            // begun on the same button.
            if (Event.current.type != EventType.MouseUp || !Under(screen)) return false;
            Event.current.Use();
            return true;
        }

        /// <summary>
        /// The style is ignored here, and only the rect decides drawing and hits; Unity lays out
        /// and draws the control with the style.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) => Press(position, text);
        public static bool Button(Rect position, Texture image, GUIStyle style) => Press(position, image?.name);
        public static bool Button(Rect position, GUIContent content, GUIStyle style) => Press(position, content?.text);
        public static void Box(Rect position, string text) => Draw("Box", position, text);
        public static void Box(Rect position, Texture image, GUIStyle style) => Draw("Box", position, image?.name);
        public static void Label(Rect position, string text) => Draw("Label", position, text);
        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text);
        public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, image?.name);

        public static void SetNextControlName(string name) => nextName = name;
        public static string GetNameOfFocusedControl() => focused;

        /// <summary>A MouseDown inside takes the keyboard focus; while focused, typed characters are added up to maxLength.</summary>
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            var name = nextName ?? "TextField" + position;
            nextName = null;
            var e = Event.current;
            var screen = Draw("TextField", position, text);
            if (e.type == EventType.MouseDown)
            {
                if (Under(screen)) { focused = name; e.Use(); }
                else if (focused == name) focused = "";
            }
            else if (e.type == EventType.KeyDown && focused == name)
            {
                if (e.character == '\b') text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
                else if (text.Length < maxLength) text += e.character;
                e.Use();
            }
            return text;
        }

        /// <summary>Controls up to EndScrollView are placed in viewRect, shifted by the scroll position and clipped to position; the wheel scrolls.</summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            var screen = ToScreen(position);
            var e = Event.current;
            if (e.type == EventType.ScrollWheel && Under(screen))
            {
                scrollPosition.y = Mathf.Clamp(scrollPosition.y + e.delta.y, 0, Mathf.Max(0, viewRect.height - position.height));
                e.Use();
            }
            var offset = new Vector2(position.x + viewRect.x - scrollPosition.x, position.y + viewRect.y - scrollPosition.y);
            scrolls.Push((screen, offset));
            return scrollPosition;
        }

        public static void EndScrollView() => scrolls.Pop();
    }

    public class Font : Object { }

    /// <summary>A screen-space picture: its rect is the transform's viewport position plus its pixel inset.</summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            var p = transform.position;
            var r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return r.Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}
