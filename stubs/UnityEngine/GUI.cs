// Stand-in for Unity's UnityEngine.GUI (immediate-mode GUI) with GUI.WindowFunction. Nothing is rendered, but the
// controls behave as in Unity: each OnGUI runs once per pass (GUI.RunFrame: Layout before every input event's pass,
// then a Layout and a Repaint pass), controls get ids in call order, a Button is true on the mouse-up after a press
// on it, a RepeatButton while held, TextFields take keyboard focus on a click and then the typed characters, sliders
// follow the pointer. Rects go through GUI.matrix, windows, groups and scroll views (screen = matrix * (rect + offset))
// and a press inside a window belongs to the topmost window there. GUI.CaptureListing makes the next Repaint pass write
// one line per drawn control into GUI.Listing: `Kind x y w h "text"` (its visible screen rect; a Toggle's text starts
// with its state, "[x] " on or "[ ] " off), and then one line per active GUIText, `GUIText x y w h "text"`.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs each registered OnGUI handler once per IMGUI pass: a Layout pass before every queued
    /// input event's own pass, then a final Layout and a Repaint. All passes share static state
    /// that the controls read to hit-test and to number themselves: the current handler, window and
    /// control sequence, the clip stack, and the window z-order and rects. Points go from local
    /// coordinates through the clip stack's offset and the affine part of GUI.matrix to the screen.
    /// A press counts for a control only if the control belongs to the topmost window under the
    /// pointer, judged by the rects from the previous Layout pass. Nothing is drawn; a captured
    /// Repaint only records each control's visible rect and text.
    /// </summary>
    public class GUI
    {
        public delegate void WindowFunction(int id);

        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        /// <summary>
        /// In this stub depth is reset for each handler and never read, so handlers always run and
        /// overlap in list order; in Unity a lower GUI.depth puts a script's GUI in front.
        /// </summary>
        public static int depth { get; set; }
        /// <summary>
        /// No control in this stub ever sets tooltip, so it keeps whatever was last assigned, while
        /// Unity fills it with the tooltip of the content under the pointer.
        /// </summary>
        public static string tooltip { get; set; } = "";
        /// <summary>
        /// Only m00, m01, m03, m10, m11 and m13 of this matrix are ever used (see MatrixToScreen),
        /// so z, perspective and rotation out of the screen plane are ignored, unlike Unity, which
        /// maps GUI points through the whole matrix.
        /// </summary>
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        static GUISkin s_Skin, s_DefaultSkin;
        /// <summary>
        /// Reading or setting skin outside an OnGUI pass works here, unlike Unity, which throws an
        /// ArgumentException when a GUI function is called outside OnGUI.
        /// </summary>
        public static GUISkin skin { get { return s_Skin ?? (s_Skin = DefaultSkin); } set { s_Skin = value ?? DefaultSkin; } }
        static GUISkin DefaultSkin { get { return s_DefaultSkin ?? (s_DefaultSkin = new GUISkin { name = "GameSkin" }); } }

        public static bool CaptureListing;
        public static List<string> Listing = new List<string>();
        static bool s_Capturing;

        // Pass state.
        internal static bool InPass;
        static int s_Handler, s_Seq, s_Window = -1;
        static Rect s_WindowRect, s_DragStartRect;
        static Vector2 s_DragStartMouse;
        static float s_DragOffset;
        static int s_Cursor = -1;
        static string s_NextControlName;
        static readonly Dictionary<int, string> s_ControlNames = new Dictionary<int, string>();

        class Clip
        {
            public Vector2 offset;
            public Rect screen;
        }
        static readonly List<Clip> s_Clips = new List<Clip>();
        static readonly Rect s_Everything = new Rect(-1e7f, -1e7f, 2e7f, 2e7f);

        // Windows: z-order (front = last), screen rects from the latest Layout pass, the window under the pointer.
        static readonly List<(int, int)> s_WindowOrder = new List<(int, int)>();
        static Dictionary<(int, int), Rect> s_WindowRects = new Dictionary<(int, int), Rect>();
        static Dictionary<(int, int), Rect> s_NewWindowRects = new Dictionary<(int, int), Rect>();
        static (int, int)? s_PointOwner;

        // ---- Frame loop --------------------------------------------------------------------------------------

        public static void RunFrame(IList<Action> handlers)
        {
            List<Event> events = new List<Event>(Input.FrameEvents);
            foreach (Event e in events)
            {
                RunPass(handlers, new Event(EventType.Layout, e.screenPosition) { modifiers = e.modifiers });
                RunPass(handlers, e);
                if (e.rawType == EventType.MouseDown && e.type != EventType.Used) GUIUtility.keyboardControl = 0;
                if (e.rawType == EventType.MouseUp) GUIUtility.hotControl = 0;
            }
            Vector2 mouse = Input.GuiMousePosition;
            RunPass(handlers, new Event(EventType.Layout, mouse) { modifiers = Input.Modifiers });
            RunPass(handlers, new Event(EventType.Repaint, mouse) { modifiers = Input.Modifiers });
            Event.current = null;
        }

        static void RunPass(IList<Action> handlers, Event e)
        {
            bool layout = e.type == EventType.Layout;
            bool capture = e.type == EventType.Repaint && CaptureListing;
            if (layout) s_NewWindowRects = new Dictionary<(int, int), Rect>();
            GUILayoutEngine.BeginPass(layout);
            s_PointOwner = FindOwner(e.screenPosition);
            if (capture)
            {
                Listing.Clear();
                s_Capturing = true;
            }
            InPass = true;
            try
            {
                for (int i = 0; i < handlers.Count; i++)
                {
                    s_Handler = i;
                    s_Seq = 0;
                    s_Window = -1;
                    s_Clips.Clear();
                    ResetState();
                    Event.current = e;
                    GUILayoutEngine.BeginRoot(new Rect(0, 0, Screen.width, Screen.height));
                    try
                    {
                        handlers[i]();
                    }
                    catch (Exception ex)
                    {
                        while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                        if (!(ex is ExitGUIException)) Debug.LogException(ex);
                    }
                    finally
                    {
                        GUILayoutEngine.EndAllRoots();
                        s_Clips.Clear();
                    }
                }
            }
            finally
            {
                InPass = false;
                s_Handler = 0;
                s_Window = -1;
                ResetState();
                if (capture)
                {
                    ListGUITexts();
                    s_Capturing = false;
                    CaptureListing = false;
                }
                if (layout)
                {
                    s_WindowRects = s_NewWindowRects;
                    s_WindowOrder.RemoveAll(k => !s_WindowRects.ContainsKey(k));
                }
            }
        }

        static void ResetState()
        {
            matrix = Matrix4x4.identity;
            color = backgroundColor = contentColor = Color.white;
            enabled = true;
            changed = false;
            depth = 0;
            s_Skin = DefaultSkin;
            s_NextControlName = null;
        }

        public static void Reset()
        {
            GUIUtility.hotControl = 0;
            GUIUtility.keyboardControl = 0;
            s_WindowOrder.Clear();
            s_WindowRects.Clear();
            s_NewWindowRects.Clear();
            s_ControlNames.Clear();
            s_Clips.Clear();
            s_PointOwner = null;
            CaptureListing = s_Capturing = InPass = false;
            Listing.Clear();
            s_DefaultSkin = null;
            ResetState();
            tooltip = "";
            Event.current = null;
            GUILayoutEngine.Reset();
        }

        // ---- Coordinates -------------------------------------------------------------------------------------

        static Vector2 Offset { get { return s_Clips.Count > 0 ? s_Clips[s_Clips.Count - 1].offset : Vector2.zero; } }
        static Rect ScreenClip { get { return s_Clips.Count > 0 ? s_Clips[s_Clips.Count - 1].screen : s_Everything; } }

        // Unclipped (before GUI.matrix) point <-> screen point.
        internal static Vector2 MatrixToScreen(Vector2 p)
        {
            Matrix4x4 m = matrix;
            return new Vector2(m.m00 * p.x + m.m01 * p.y + m.m03, m.m10 * p.x + m.m11 * p.y + m.m13);
        }

        internal static Vector2 MatrixFromScreen(Vector2 s)
        {
            Matrix4x4 m = matrix;
            float det = m.m00 * m.m11 - m.m01 * m.m10;
            if (Math.Abs(det) < 1e-12f) return s;
            float x = s.x - m.m03, y = s.y - m.m13;
            return new Vector2((m.m11 * x - m.m01 * y) / det, (-m.m10 * x + m.m00 * y) / det);
        }

        internal static Vector2 Unclip(Vector2 local) { return local + Offset; }
        internal static Vector2 LocalToScreen(Vector2 local) { return MatrixToScreen(local + Offset); }
        internal static Vector2 ScreenToLocal(Vector2 screen) { return MatrixFromScreen(screen) - Offset; }

        internal static Rect ScreenRect(Rect r)
        {
            Vector2 a = LocalToScreen(new Vector2(r.x, r.y)), b = LocalToScreen(new Vector2(r.x + r.width, r.y));
            Vector2 c = LocalToScreen(new Vector2(r.x, r.y + r.height)), d = LocalToScreen(new Vector2(r.x + r.width, r.y + r.height));
            float x0 = Math.Min(Math.Min(a.x, b.x), Math.Min(c.x, d.x)), x1 = Math.Max(Math.Max(a.x, b.x), Math.Max(c.x, d.x));
            float y0 = Math.Min(Math.Min(a.y, b.y), Math.Min(c.y, d.y)), y1 = Math.Max(Math.Max(a.y, b.y), Math.Max(c.y, d.y));
            return new Rect(x0, y0, x1 - x0, y1 - y0);
        }

        static Rect Intersect(Rect a, Rect b)
        {
            float x0 = Math.Max(a.x, b.x), y0 = Math.Max(a.y, b.y);
            float x1 = Math.Min(a.x + a.width, b.x + b.width), y1 = Math.Min(a.y + a.height, b.y + b.height);
            return new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
        }

        static bool Inside(Rect r, Vector2 p) { return p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height; }

        static void PushClip(Rect local, Vector2 contentOffset)
        {
            Rect screen = Intersect(ScreenRect(local), ScreenClip);
            s_Clips.Add(new Clip { offset = Offset + contentOffset, screen = screen });
        }

        static void PopClip()
        {
            if (s_Clips.Count > 0) s_Clips.RemoveAt(s_Clips.Count - 1);
        }

        static (int, int)? FindOwner(Vector2 screenPoint)
        {
            for (int i = s_WindowOrder.Count - 1; i >= 0; i--)
            {
                if (s_WindowRects.TryGetValue(s_WindowOrder[i], out Rect r) && Inside(r, screenPoint)) return s_WindowOrder[i];
            }
            return null;
        }

        // Is the pointer of the current event over this local rect, visible, and not covered by another window?
        internal static bool MouseOver(Rect r)
        {
            Event e = Event.current;
            if (e == null) return false;
            if (!Inside(ScreenClip, e.screenPosition) || !Inside(r, ScreenToLocal(e.screenPosition))) return false;
            (int, int)? mine = s_Window >= 0 ? (s_Handler, s_Window) : ((int, int)?)null;
            return Nullable.Equals(mine, s_PointOwner);
        }

        internal static int NextControlId()
        {
            s_Seq++;
            int id;
            unchecked { id = ((s_Handler + 1) * 1000003 + (s_Window + 2)) * 100003 + s_Seq; }
            if (id == 0) id = 1;
            if (s_NextControlName != null)
            {
                s_ControlNames[id] = s_NextControlName;
                s_NextControlName = null;
            }
            return id;
        }

        internal static void ResetCursor() { s_Cursor = -1; }

        // ---- Listing -----------------------------------------------------------------------------------------

        static bool Repainting { get { return Event.current != null && Event.current.type == EventType.Repaint; } }

        static void List(string kind, Rect local, string text)
        {
            if (!s_Capturing || !Repainting) return;
            Rect s = Intersect(ScreenRect(local), ScreenClip);
            if (s.width <= 0 || s.height <= 0) return;
            int x0 = (int)Math.Round(s.x), y0 = (int)Math.Round(s.y);
            int w = Math.Max(1, (int)Math.Round(s.x + s.width) - x0), h = Math.Max(1, (int)Math.Round(s.y + s.height) - y0);
            text = (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "");
            Listing.Add(kind + " " + x0 + " " + y0 + " " + w + " " + h + " \"" + text + "\"");
        }

        // The active GUITexts, drawn on screen by the camera's GUI layer: their rect (origin top left) and text.
        static void ListGUITexts()
        {
            foreach (GameObject go in Engine.allObjects.ToArray())
            {
                foreach (Component c in go.components)
                {
                    GUIText t = c as GUIText;
                    if (t == null || !t.isActiveAndEnabled) continue;
                    Rect r = t.GetScreenRect();
                    List("GUIText", new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height), t.text);
                }
            }
        }

        static void Draw(string kind, Rect r, GUIContent c, GUIStyle style)
        {
            if (style == null || !Repainting) return;
            List(kind, r, c == null ? "" : c.Describe());
        }

        static string Number(float v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

        // ---- Plain drawing -----------------------------------------------------------------------------------

        public static void Label(Rect position, string text) { DoLabel("Label", position, new GUIContent(text), skin.label); }

        public static void Box(Rect position, string text) { DoLabel("Box", position, new GUIContent(text), skin.box); }

        internal static void DoLabel(string kind, Rect r, GUIContent c, GUIStyle style)
        {
            if (kind == "Box") NextControlId();
            if (kind == "Label" && string.IsNullOrEmpty(c.text) && c.image == null) return;
            Draw(kind, r, c, style);
        }

        public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill, true, 0); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image, scaleMode, true, 0); }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            if (image == null || !Repainting) return;
            Rect r = position;
            if (imageAspect == 0 && image.height > 0) imageAspect = (float)image.width / image.height;
            if (scaleMode == ScaleMode.ScaleToFit && imageAspect > 0 && position.height > 0)
            {
                if (position.width / position.height > imageAspect)
                {
                    float w = position.height * imageAspect;
                    r = new Rect(position.x + (position.width - w) / 2, position.y, w, position.height);
                }
                else
                {
                    float h = position.width / imageAspect;
                    r = new Rect(position.x, position.y + (position.height - h) / 2, position.width, h);
                }
            }
            List("Texture", r, new GUIContent(image).Describe());
        }

        // ---- Buttons and toggles -----------------------------------------------------------------------------

        public static bool Button(Rect position, string text) { return DoButton(position, new GUIContent(text), skin.button, false, "Button"); }
        public static bool Button(Rect position, Texture image) { return DoButton(position, new GUIContent(image), skin.button, false, "Button"); }

        public static bool RepeatButton(Rect position, string text) { return DoButton(position, new GUIContent(text), skin.button, true, "RepeatButton"); }
        public static bool RepeatButton(Rect position, Texture image) { return DoButton(position, new GUIContent(image), skin.button, true, "RepeatButton"); }

        internal static bool DoButton(Rect r, GUIContent c, GUIStyle style, bool repeat, string kind)
        {
            int id = NextControlId();
            Event e = Event.current;
            if (e == null) return false;
            if (e.type == EventType.Repaint)
            {
                Draw(kind, r, c, style);
                return repeat && GUIUtility.hotControl == id && MouseOver(r);
            }
            return Clicked(e, id, r);
        }

        // A press on the control takes the hot control; true on the release inside it.
        static bool Clicked(Event e, int id, Rect r)
        {
            switch (e.type)
            {
                case EventType.MouseDown:
                    if (enabled && MouseOver(r))
                    {
                        GUIUtility.hotControl = id;
                        e.Use();
                    }
                    return false;
                case EventType.MouseDrag:
                    if (GUIUtility.hotControl == id) e.Use();
                    return false;
                case EventType.MouseUp:
                    if (GUIUtility.hotControl != id) return false;
                    GUIUtility.hotControl = 0;
                    e.Use();
                    if (!MouseOver(r)) return false;
                    changed = true;
                    return true;
            }
            return false;
        }

        public static bool Toggle(Rect position, bool value, string text) { return DoToggle(position, value, new GUIContent(text), skin.toggle); }

        internal static bool DoToggle(Rect r, bool value, GUIContent c, GUIStyle style)
        {
            int id = NextControlId();
            Event e = Event.current;
            if (e == null) return value;
            if (e.type == EventType.Repaint)
            {
                if (style != null) List("Toggle", r, (value ? "[x] " : "[ ] ") + c.Describe());
                return value;
            }
            return Clicked(e, id, r) ? !value : value;
        }

        // ---- Text --------------------------------------------------------------------------------------------

        public static string TextField(Rect position, string text) { return DoTextField(position, text, -1, false, skin.textField); }
        public static string TextArea(Rect position, string text) { return DoTextField(position, text, -1, true, skin.textArea); }

        internal static string DoTextField(Rect r, string text, int maxLength, bool multiline, GUIStyle style)
        {
            text = text ?? "";
            int id = NextControlId();
            Event e = Event.current;
            if (e == null) return text;
            switch (e.type)
            {
                case EventType.MouseDown:
                    if (enabled && MouseOver(r))
                    {
                        GUIUtility.hotControl = id;
                        GUIUtility.keyboardControl = id;
                        e.Use();
                    }
                    break;
                case EventType.MouseDrag:
                    if (GUIUtility.hotControl == id) e.Use();
                    break;
                case EventType.MouseUp:
                    if (GUIUtility.hotControl != id) break;
                    GUIUtility.hotControl = 0;
                    e.Use();
                    break;
                case EventType.KeyDown:
                    if (GUIUtility.keyboardControl != id || !enabled) break;
                    text = EditText(e, text, multiline);
                    if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
                    break;
                case EventType.Repaint:
                    Draw(multiline ? "TextArea" : "TextField", r, new GUIContent(text), style);
                    break;
            }
            return text;
        }

        /// <summary>
        /// Only backspace, delete, the arrows, Home, End, Enter and printable characters are
        /// handled. One cursor is shared by every field, and there is no selection, clipboard or
        /// undo, unlike Unity's TextEditor. A negative or out-of-range s_Cursor puts the cursor at
        /// the end of the text.
        /// </summary>
        static string EditText(Event e, string text, bool multiline)
        {
            string before = text;
            int cur = s_Cursor < 0 || s_Cursor > text.Length ? text.Length : s_Cursor;
            char ch = e.character;
            KeyCode key = e.keyCode;
            if (key == KeyCode.Backspace || ch == '\b')
            {
                if (cur > 0) text = text.Remove(--cur, 1);
            }
            else if (key == KeyCode.Delete)
            {
                if (cur < text.Length) text = text.Remove(cur, 1);
            }
            else if (key == KeyCode.LeftArrow) cur = Math.Max(0, cur - 1);
            else if (key == KeyCode.RightArrow) cur = Math.Min(text.Length, cur + 1);
            else if (key == KeyCode.Home) cur = 0;
            else if (key == KeyCode.End) cur = text.Length;
            else if (key == KeyCode.Return || key == KeyCode.KeypadEnter || ch == '\n' || ch == '\r')
            {
                if (multiline) text = text.Insert(cur++, "\n");
                else GUIUtility.keyboardControl = 0;
            }
            else if (ch != '\0' && !char.IsControl(ch))
            {
                text = text.Insert(cur++, ch.ToString());
            }
            else
            {
                return text;
            }
            e.Use();
            s_Cursor = cur;
            if (text != before) changed = true;
            return text;
        }

        public static string GetNameOfFocusedControl()
        {
            return s_ControlNames.TryGetValue(GUIUtility.keyboardControl, out string name) ? name : "";
        }

        // ---- Sliders and scrollbars --------------------------------------------------------------------------

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            return DoSlider(position, value, leftValue, rightValue, skin.horizontalSlider, true);
        }

        internal static float DoSlider(Rect r, float value, float start, float end, GUIStyle style, bool horizontal)
        {
            int id = NextControlId();
            Event e = Event.current;
            if (e == null) return value;
            switch (e.type)
            {
                case EventType.MouseDown:
                    if (enabled && MouseOver(r))
                    {
                        GUIUtility.hotControl = id;
                        value = SliderValue(r, start, end, horizontal);
                        changed = true;
                        e.Use();
                    }
                    break;
                case EventType.MouseDrag:
                    if (GUIUtility.hotControl != id) break;
                    value = SliderValue(r, start, end, horizontal);
                    changed = true;
                    e.Use();
                    break;
                case EventType.MouseUp:
                    if (GUIUtility.hotControl != id) break;
                    GUIUtility.hotControl = 0;
                    e.Use();
                    break;
                case EventType.Repaint:
                    Draw(horizontal ? "HorizontalSlider" : "VerticalSlider", r, new GUIContent(Number(value)), style);
                    break;
            }
            return value;
        }

        static float SliderValue(Rect r, float start, float end, bool horizontal)
        {
            Vector2 p = ScreenToLocal(Event.current.screenPosition);
            float len = horizontal ? r.width : r.height;
            float t = len > 0 ? (horizontal ? p.x - r.x : p.y - r.y) / len : 0;
            return start + Math.Max(0, Math.Min(1, t)) * (end - start);
        }

        // value runs from start to end - size; the thumb is size/(end-start) of the bar. A press on the thumb drags
        // it, a press beside it moves one page (size) toward the pointer.
        static float DoScrollbar(Rect r, float value, float size, float start, float end, GUIStyle style, bool horizontal)
        {
            int id = NextControlId();
            Event e = Event.current;
            if (e == null) return value;
            if (e.type == EventType.Layout) return value;
            float maxValue = Math.Max(start, end - size);
            value = Math.Max(start, Math.Min(maxValue, value));
            float len = horizontal ? r.width : r.height;
            float range = end - start;
            float thumb = range > 0 ? Math.Min(len, Math.Max(10, len * size / range)) : len;
            float track = len - thumb;
            float thumbPos = maxValue > start ? (value - start) / (maxValue - start) * track : 0;
            Vector2 p = ScreenToLocal(e.screenPosition);
            float at = horizontal ? p.x - r.x : p.y - r.y;
            switch (e.type)
            {
                case EventType.MouseDown:
                    if (!enabled || !MouseOver(r)) break;
                    GUIUtility.hotControl = id;
                    if (at >= thumbPos && at < thumbPos + thumb)
                    {
                        s_DragOffset = at - thumbPos;
                    }
                    else
                    {
                        value = Math.Max(start, Math.Min(maxValue, value + (at < thumbPos ? -size : size)));
                        s_DragOffset = float.NaN;
                        changed = true;
                    }
                    e.Use();
                    break;
                case EventType.MouseDrag:
                    if (GUIUtility.hotControl != id) break;
                    if (!float.IsNaN(s_DragOffset) && track > 0)
                    {
                        float t = Math.Max(0, Math.Min(1, (at - s_DragOffset) / track));
                        value = start + t * (maxValue - start);
                        changed = true;
                    }
                    e.Use();
                    break;
                case EventType.MouseUp:
                    if (GUIUtility.hotControl != id) break;
                    GUIUtility.hotControl = 0;
                    e.Use();
                    break;
                case EventType.Repaint:
                    Draw(horizontal ? "HorizontalScrollbar" : "VerticalScrollbar", r, new GUIContent(Number(value)), style);
                    break;
            }
            return value;
        }

        // ---- Groups and scroll views -------------------------------------------------------------------------

        public static void BeginGroup(Rect position) { DoBeginGroup(position, GUIContent.none, GUIStyle.none); }

        internal static void DoBeginGroup(Rect r, GUIContent c, GUIStyle style)
        {
            NextControlId();
            if (!string.IsNullOrEmpty(c.text) || c.image != null) Draw("Group", r, c, style);
            PushClip(r, new Vector2(r.x, r.y));
        }

        public static void EndGroup() { PopClip(); }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            return DoScrollView(position, scrollPosition, viewRect, false, false, skin.horizontalScrollbar, skin.verticalScrollbar, skin.scrollView);
        }

        internal static Vector2 DoScrollView(Rect position, Vector2 scroll, Rect view, bool alwaysH, bool alwaysV, GUIStyle hStyle, GUIStyle vStyle, GUIStyle background)
        {
            NextControlId();
            bool layout = Event.current == null || Event.current.type == EventType.Layout;
            float barW = vStyle != null && vStyle.fixedWidth > 0 ? vStyle.fixedWidth : 15;
            float barH = hStyle != null && hStyle.fixedHeight > 0 ? hStyle.fixedHeight : 15;
            Rect clip = position;
            bool needH = alwaysH || view.width > clip.width;
            if (needH) clip.height -= barH;
            bool needV = alwaysV || view.height > clip.height;
            if (needV)
            {
                clip.width -= barW;
                if (!needH && view.width > clip.width)
                {
                    needH = true;
                    clip.height -= barH;
                }
            }
            if (needV) scroll.y = DoScrollbar(new Rect(clip.x + clip.width, position.y, barW, clip.height), scroll.y, clip.height, 0, view.height, vStyle, false);
            else if (!layout) scroll.y = 0;
            if (needH) scroll.x = DoScrollbar(new Rect(position.x, clip.y + clip.height, clip.width, barH), scroll.x, clip.width, 0, view.width, hStyle, true);
            else if (!layout) scroll.x = 0;
            Draw("ScrollView", clip, new GUIContent("scroll " + Number(scroll.x) + "," + Number(scroll.y) + " of " + Number(view.width) + "x" + Number(view.height)), background);
            PushClip(clip, new Vector2(position.x - scroll.x - view.x, position.y - scroll.y - view.y));
            return scroll;
        }

        /// <summary>
        /// Here this only pops the clip, while Unity's EndScrollView also scrolls the view on
        /// mouse-wheel events over it.
        /// </summary>
        public static void EndScrollView() { PopClip(); }

        // ---- Windows -----------------------------------------------------------------------------------------

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return DoWindow(id, clientRect, func, new GUIContent(text), skin.window); }

        /// <summary>
        /// The window function runs inline, during this call; Unity instead queues the window and
        /// calls its function after the script's OnGUI code, so code placed after GUI.Window runs
        /// first there.
        /// </summary>
        static Rect DoWindow(int id, Rect rect, WindowFunction func, GUIContent title, GUIStyle style)
        {
            Event e = Event.current;
            if (e == null) return rect;
            (int, int) key = (s_Handler, id);
            if (!s_WindowOrder.Contains(key)) s_WindowOrder.Add(key);
            Rect screen = Intersect(ScreenRect(rect), ScreenClip);
            if (e.type == EventType.Layout) s_NewWindowRects[key] = screen;
            Draw("Window", rect, title, style ?? GUIStyle.none);
            int savedWindow = s_Window, savedSeq = s_Seq, clipDepth = s_Clips.Count;
            Rect savedRect = s_WindowRect;
            s_Window = id;
            s_Seq = 0;
            s_WindowRect = rect;
            PushClip(rect, new Vector2(rect.x, rect.y));
            RectOffset pad = style != null ? style.padding : new RectOffset();
            GUILayoutEngine.BeginRoot(new Rect(pad.left, pad.top, rect.width - pad.horizontal, rect.height - pad.vertical));
            try
            {
                if (func != null) func(id);
            }
            finally
            {
                GUILayoutEngine.EndRoot();
                while (s_Clips.Count > clipDepth) PopClip();
                rect = s_WindowRect;
                s_Window = savedWindow;
                s_Seq = savedSeq;
                s_WindowRect = savedRect;
            }
            // A press on the window itself (not taken by one of its controls) brings it to the front.
            if (e.type == EventType.MouseDown && Inside(screen, e.screenPosition) && Nullable.Equals(s_PointOwner, key))
            {
                BringWindowToFront(id);
                e.Use();
            }
            return rect;
        }

        public static void DragWindow(Rect position)
        {
            if (s_Window < 0) return;
            int id = NextControlId();
            Event e = Event.current;
            if (e == null) return;
            switch (e.type)
            {
                case EventType.MouseDown:
                    if (!enabled || !MouseOver(position)) break;
                    GUIUtility.hotControl = id;
                    s_DragStartMouse = MatrixFromScreen(e.screenPosition);
                    s_DragStartRect = s_WindowRect;
                    BringWindowToFront(s_Window);
                    e.Use();
                    break;
                case EventType.MouseDrag:
                    if (GUIUtility.hotControl != id) break;
                    Vector2 now = MatrixFromScreen(e.screenPosition);
                    s_WindowRect = new Rect(s_DragStartRect.x + now.x - s_DragStartMouse.x, s_DragStartRect.y + now.y - s_DragStartMouse.y, s_DragStartRect.width, s_DragStartRect.height);
                    e.Use();
                    break;
                case EventType.MouseUp:
                    if (GUIUtility.hotControl != id) break;
                    GUIUtility.hotControl = 0;
                    e.Use();
                    break;
            }
        }

        static int FindWindow(int windowID)
        {
            int i = s_WindowOrder.IndexOf((s_Handler, windowID));
            return i >= 0 ? i : s_WindowOrder.FindIndex(k => k.Item2 == windowID);
        }

        public static void BringWindowToFront(int windowID)
        {
            int i = FindWindow(windowID);
            if (i < 0) return;
            (int, int) key = s_WindowOrder[i];
            s_WindowOrder.RemoveAt(i);
            s_WindowOrder.Add(key);
        }
    }

    public sealed class ExitGUIException : Exception { }
}
