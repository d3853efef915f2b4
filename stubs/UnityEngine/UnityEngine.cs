// Stand-in for Unity's UnityEngine: only the members that MAssist calls. It renders nothing;
// GUILayout.drawn records each frame as text and a driver presses a button through GUIUtility.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;
        public static readonly Vector2 zero = new Vector2(0, 0);

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }
    }

    /// <summary>
    /// Unlike Unity's Color, this one has no alpha field, so the constructor sets only red, green
    /// and blue.
    /// </summary>
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public static readonly Color white = new Color(1, 1, 1);

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public enum TextAnchor
    {
        UpperLeft,
        MiddleCenter,
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name = string.Empty;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            alignment = other.alignment;
            normal = other.normal;
        }

        /// <summary>
        /// Here a style name gives a fresh style carrying only that name; Unity instead looks the
        /// name up in the current GUI skin.
        /// </summary>
        public static implicit operator GUIStyle(string styleName)
        {
            return new GUIStyle { name = styleName };
        }
    }

    public class GUISkin
    {
        public GUIStyle[] customStyles = new GUIStyle[0];

        public GUIStyle GetStyle(string styleName)
        {
            return Array.Find(customStyles, o => o.name == styleName);
        }
    }

    public class Texture
    {
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The size is ignored and nothing is stored, while Unity creates a texture of that width
        /// and height.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    public class GUILayoutOption
    {
    }

    public enum EventType
    {
        MouseDown,
        MouseUp,
        MouseDrag,
        Repaint,
    }

    public class Event
    {
        public static Event current = new Event();
        public EventType type = EventType.Repaint;
        public Vector2 mousePosition;
        public Vector2 delta;
    }

    public static class GUIUtility
    {
        /// <summary>
        /// The index in GUILayout.drawn of the button that a MouseUp presses.
        /// </summary>
        public static int hotControl = -1;
    }

    public static class GUI
    {
        public static Color backgroundColor = Color.white;
    }

    public static class GUILayout
    {
        /// <summary>
        /// One line for each Label, Button and Box drawn; whoever drives a frame clears it first.
        /// </summary>
        public static List<string> drawn = new List<string>();

        public static void Label(string text, params GUILayoutOption[] options) { drawn.Add("Label " + text); }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { drawn.Add("Label " + text); }
        public static void Label(Texture image, params GUILayoutOption[] options) { drawn.Add("Image"); }
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) { drawn.Add("Box " + text); }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            drawn.Add("Button " + text);
            return Event.current.type == EventType.MouseUp && drawn.Count - 1 == GUIUtility.hotControl;
        }

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return Button(text); }

        /// <summary>
        /// Returns the position unchanged and draws nothing, whereas Unity's returns the position
        /// moved by scrollbar and wheel input.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void BeginArea(Rect screenRect, GUIStyle style) { }
        public static void EndArea() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void FlexibleSpace() { }
        public static void Space(float pixels) { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static GUILayoutOption ExpandHeight(bool expand) { return new GUILayoutOption(); }
    }

    /// <summary>
    /// Unity returns the rect of the last control that was laid out.
    /// </summary>
    public static class GUILayoutUtility
    {
        // Nothing is laid out, so every rect is the whole screen.
        public static Rect GetLastRect() { return new Rect(0, 0, Screen.width, Screen.height); }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
    }

    public static class Application
    {
        /// <summary>
        /// Writable here so a driver can set it; in Unity it is read-only.
        /// </summary>
        public static bool isPlaying;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class MonoBehaviour
    {
    }
}
