// Stand-in for the Unity 4 engine (not the real thing): immediate-mode GUI that prints what each pass
// draws. A click or key the host gives runs one extra, silent pass first, in which controls answer.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum EventType { MouseDown, MouseUp, MouseMove, MouseDrag, KeyDown, KeyUp, ScrollWheel, Repaint, Layout }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class Event
    {
        public EventType type = EventType.Repaint;
        public int button;
        public KeyCode keyCode = KeyCode.None;
        public bool shift;
        public Vector2 mousePosition;
        public bool isKey { get { return type == EventType.KeyDown || type == EventType.KeyUp; } }
        public static Event current { get; internal set; }
    }

    public class GUIStyle { }

    public class GUISkin : Object
    {
        public GUIStyle GetStyle(string styleName) { return new GUIStyle(); }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static bool inPass, silent, clickTaken;
        static Vector2 offset;
        static Event click;
        static readonly List<Event> events = new List<Event>();
        static readonly Dictionary<Vector2, float> sliders = new Dictionary<Vector2, float>();
        static GUISkin defaultSkin = new GUISkin();
        static GUISkin currentSkin;
        public static bool changed;

        internal static void Reset()
        {
            inPass = silent = false; events.Clear(); sliders.Clear(); currentSkin = null; Event.current = null;
        }

        /// <summary>Host: a click at (x, y) in GUI coordinates (top left origin) for the next frame.</summary>
        public static void Click(float x, float y, int button)
        {
            events.Add(new Event { type = EventType.MouseDown, button = button, mousePosition = new Vector2(x, y) });
        }
        /// <summary>Host: a mouse button let go, at the pointer, for the next frame.</summary>
        public static void Release(int button)
        {
            events.Add(new Event { type = EventType.MouseUp, button = button, mousePosition = Pointer });
        }
        /// <summary>Host: a key pressed in the GUI for the next frame.</summary>
        public static void Key(KeyCode key, bool shift)
        {
            events.Add(new Event { type = EventType.KeyDown, keyCode = key, shift = shift });
        }
        /// <summary>Host: the value the slider at (x, y) is dragged to.</summary>
        public static void Slide(float x, float y, float value) { sliders[new Vector2(x, y)] = value; }

        internal static void Passes(MonoBehaviour[] scripts)
        {
            if (scripts.Length == 0) { events.Clear(); return; }
            foreach (Event e in events.ToArray()) Pass(scripts, e, true);
            events.Clear();
            // Only the queued events and one Repaint pass are run; Unity also calls OnGUI with a
            // Layout event before each event it delivers.
            Pass(scripts, new Event { type = EventType.Repaint, mousePosition = Pointer }, false);
            sliders.Clear();
        }

        // The pointer in GUI terms (top left origin).
        static Vector2 Pointer { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

        static void Pass(MonoBehaviour[] scripts, Event e, bool isEvent)
        {
            inPass = true; silent = isEvent; click = e.type == EventType.MouseDown ? e : null; clickTaken = false;
            Event.current = e;
            try
            {
                foreach (MonoBehaviour m in scripts) { offset = Vector2.zero; changed = false; Engine.Call(m, "OnGUI"); }
            }
            finally { inPass = false; silent = false; Event.current = null; }
        }

        static void Check()
        {
            if (!inPass) throw new ArgumentException("You can only call GUI functions from inside OnGUI.");
        }
        static void Draw(string control, Rect r, string content)
        {
            Check();
            if (!silent) Engine.Print("GUI." + control + " " + r + (content == null ? "" : " " + content));
        }
        static string Text(string t) { return "\"" + t + "\""; }
        static string Tex(Texture t) { return t == null ? "<no texture>" : "[" + t.name + "]"; }
        // A control's rectangle in screen terms, inside the window being drawn.
        static Rect OnScreen(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
        static bool Hit(Rect r)
        {
            // Here a button answers on the MouseDown click itself; Unity's GUI.Button returns true
            // only when the mouse is released over a button it was pressed on.
            if (click == null || clickTaken) return false;
            if (!OnScreen(r).Contains(click.mousePosition)) return false;
            clickTaken = true;
            changed = true;
            return true;
        }

        public static GUISkin skin { get { Check(); return currentSkin ?? defaultSkin; } set { Check(); currentSkin = value; } }

        public static bool Button(Rect r, string text) { Draw("Button", r, Text(text)); return Hit(r); }
        public static bool Button(Rect r, string text, GUIStyle style) { Draw("Button", r, Text(text)); return Hit(r); }
        public static bool Button(Rect r, Texture image) { Draw("Button", r, Tex(image)); return Hit(r); }
        public static bool Button(Rect r, Texture image, GUIStyle style) { Draw("Button", r, Tex(image)); return Hit(r); }
        public static void Label(Rect r, string text) { Draw("Label", r, Text(text)); }
        public static void Label(Rect r, string text, GUIStyle style) { Draw("Label", r, Text(text)); }
        public static void Box(Rect r, string text) { Draw("Box", r, Text(text)); }
        public static void DrawTexture(Rect r, Texture image) { Draw("DrawTexture", r, Tex(image)); }
        public static void DrawTexture(Rect r, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Draw("DrawTexture", r, Tex(image)); }
        public static bool Toggle(Rect r, bool value, string text)
        {
            Draw("Toggle", r, Text(text) + (value ? " on" : " off"));
            return Hit(r) ? !value : value;
        }
        public static float HorizontalSlider(Rect r, float value, float leftValue, float rightValue)
        {
            Draw("HorizontalSlider", r, value.ToString(CultureInfo.InvariantCulture));
            foreach (KeyValuePair<Vector2, float> s in sliders)
                if (OnScreen(r).Contains(s.Key) && !silent)
                {
                    changed = true;
                    return Mathf.Clamp(s.Value, Math.Min(leftValue, rightValue), Math.Max(leftValue, rightValue));
                }
            return value;
        }
        public static Rect Window(int id, Rect r, WindowFunction func, string text) { Draw("Window", r, Text(text)); return RunWindow(id, r, func); }
        public static Rect Window(int id, Rect r, WindowFunction func, Texture image) { Draw("Window", r, Tex(image)); return RunWindow(id, r, func); }
        static Rect RunWindow(int id, Rect r, WindowFunction func)
        {
            Vector2 saved = offset;
            offset = new Vector2(offset.x + r.x, offset.y + r.y);
            try { func(id); } finally { offset = saved; }
            return r;
        }
    }

    public static class GUILayout
    {
        public static void Label(string text)
        {
            // The label is drawn at an empty rectangle at the origin in this stub; Unity's
            // GUILayout places it by automatic layout in the current area or window.
            GUI.Label(new Rect(0, 0, 0, 0), text);
        }
    }
}
