// Stand-in for Unity's UnityEngine.GUILayout and GUILayoutOption: automatic layout on top of GUI. As in Unity, the
// Layout pass collects the entries (size from the style and the options) of each root (an OnGUI, a window's
// function); at its end the root is laid out (vertical/horizontal groups, margins, fixed and stretched
// sizes, scroll views); the next passes take the rects in the same call order.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal enum Type { fixedWidth, fixedHeight, minWidth, maxWidth, minHeight, maxHeight, stretchWidth, stretchHeight }

        internal readonly Type type;
        internal readonly float value;

        internal GUILayoutOption(Type type, float value)
        {
            this.type = type;
            this.value = value;
        }
    }

    public class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(GUILayoutOption.Type.fixedWidth, width); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(GUILayoutOption.Type.fixedHeight, height); }
        public static GUILayoutOption MinHeight(float minHeight) { return new GUILayoutOption(GUILayoutOption.Type.minHeight, minHeight); }

        public static void Label(string text, params GUILayoutOption[] options) { DoLabel("Label", new GUIContent(text), GUI.skin.label, options); }

        public static void Box(string text, params GUILayoutOption[] options) { DoLabel("Box", new GUIContent(text), GUI.skin.box, options); }
        public static void Box(Texture image, params GUILayoutOption[] options) { DoLabel("Box", new GUIContent(image), GUI.skin.box, options); }

        static void DoLabel(string kind, GUIContent content, GUIStyle style, GUILayoutOption[] options)
        {
            GUI.DoLabel(kind, GUILayoutEngine.GetRect(content, style, options), content, style);
        }

        public static bool Button(string text, params GUILayoutOption[] options) { return DoButton(new GUIContent(text), GUI.skin.button, false, options); }
        public static bool Button(Texture image, params GUILayoutOption[] options) { return DoButton(new GUIContent(image), GUI.skin.button, false, options); }

        public static bool RepeatButton(string text, params GUILayoutOption[] options) { return DoButton(new GUIContent(text), GUI.skin.button, true, options); }

        static bool DoButton(GUIContent content, GUIStyle style, bool repeat, GUILayoutOption[] options)
        {
            return GUI.DoButton(GUILayoutEngine.GetRect(content, style, options), content, style, repeat, repeat ? "RepeatButton" : "Button");
        }

        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return DoToggle(value, new GUIContent(text), GUI.skin.toggle, options); }

        static bool DoToggle(bool value, GUIContent content, GUIStyle style, GUILayoutOption[] options)
        {
            return GUI.DoToggle(GUILayoutEngine.GetRect(content, style, options), value, content, style);
        }

        public static string TextField(string text, params GUILayoutOption[] options) { return DoTextField(text, -1, false, GUI.skin.textField, options); }
        public static string TextArea(string text, params GUILayoutOption[] options) { return DoTextField(text, -1, true, GUI.skin.textArea, options); }

        static string DoTextField(string text, int maxLength, bool multiline, GUIStyle style, GUILayoutOption[] options)
        {
            Rect r = GUILayoutEngine.GetRect(new GUIContent(text), style, options);
            return GUI.DoTextField(r, text, maxLength, multiline, style);
        }

        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
        {
            return HorizontalSlider(value, leftValue, rightValue, GUI.skin.horizontalSlider, GUI.skin.horizontalSliderThumb, options);
        }

        /// <summary>
        /// The thumb style is ignored in this stub: only the slider style reaches GUI.DoSlider,
        /// whereas Unity draws the thumb with the style passed here.
        /// </summary>
        public static float HorizontalSlider(float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb, params GUILayoutOption[] options)
        {
            Rect r = GUILayoutEngine.GetRect(GUIContent.none, slider, options);
            return GUI.DoSlider(r, value, leftValue, rightValue, slider, true);
        }

        public static void Space(float pixels) { GUILayoutEngine.AddSpace(pixels, false); }

        public static void BeginHorizontal(params GUILayoutOption[] options) { GUILayoutEngine.BeginGroup(true, false, options); }
        public static void EndHorizontal() { GUILayoutEngine.EndGroup(); }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
        {
            return BeginScrollView(scrollPosition, false, false, GUI.skin.horizontalScrollbar, GUI.skin.verticalScrollbar, GUI.skin.scrollView, options);
        }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, GUIStyle background, params GUILayoutOption[] options)
        {
            GUILayoutEngine.Group g = GUILayoutEngine.BeginGroup(false, true, options);
            return GUI.DoScrollView(g.rect, scrollPosition, new Rect(0, 0, g.contentW, g.contentH), alwaysShowHorizontal, alwaysShowVertical, horizontalScrollbar, verticalScrollbar, background);
        }

        public static void EndScrollView()
        {
            GUILayoutEngine.EndGroup();
            GUI.EndScrollView();
        }
    }

    // The layout itself (Unity's GUILayoutUtility/GUILayoutGroup, simplified).
    internal static class GUILayoutEngine
    {
        internal class Entry
        {
            public Rect rect;
            public float minW, minH, maxW = float.MaxValue, maxH = float.MaxValue;
            public bool stretchW, stretchH, fixedW, fixedH;
            public RectOffset margin = new RectOffset();
            public GUIStyle style;
            public GUIContent content;
        }

        internal class Group : Entry
        {
            public bool horizontal, scroll;
            public readonly List<Entry> entries = new List<Entry>();
            public int cursor;
            public float contentW, contentH;
            public bool needV;
        }

        const float ScrollbarSize = 15;
        static readonly List<Group> s_Roots = new List<Group>();
        static readonly List<Group> s_Stack = new List<Group>();
        static readonly List<int> s_RootMarks = new List<int>();
        static int s_RootIndex;
        static bool s_Layout;

        static Group Current { get { return s_Stack.Count > 0 ? s_Stack[s_Stack.Count - 1] : null; } }

        internal static void Reset()
        {
            s_Roots.Clear();
            s_Stack.Clear();
            s_RootMarks.Clear();
            s_RootIndex = 0;
        }

        internal static void BeginPass(bool layout)
        {
            s_Layout = layout;
            if (layout) s_Roots.Clear();
            s_RootIndex = 0;
            s_Stack.Clear();
            s_RootMarks.Clear();
        }

        internal static void BeginRoot(Rect area)
        {
            Group root;
            if (s_Layout)
            {
                root = new Group { rect = area };
                s_Roots.Add(root);
            }
            else
            {
                root = s_RootIndex < s_Roots.Count ? s_Roots[s_RootIndex] : new Group { rect = area };
                s_RootIndex++;
            }
            root.cursor = 0;
            s_RootMarks.Add(s_Stack.Count);
            s_Stack.Add(root);
        }

        internal static void EndRoot()
        {
            if (s_RootMarks.Count == 0) return;
            int mark = s_RootMarks[s_RootMarks.Count - 1];
            s_RootMarks.RemoveAt(s_RootMarks.Count - 1);
            Group root = s_Stack[mark];
            s_Stack.RemoveRange(mark, s_Stack.Count - mark);
            if (s_Layout) Compute(root);
        }

        internal static void EndAllRoots()
        {
            while (s_RootMarks.Count > 0) EndRoot();
        }

        static void ApplyOptions(Entry e, GUILayoutOption[] options)
        {
            if (options == null) return;
            foreach (GUILayoutOption o in options)
            {
                if (o == null) continue;
                switch (o.type)
                {
                    case GUILayoutOption.Type.fixedWidth: e.minW = e.maxW = o.value; e.fixedW = true; e.stretchW = false; break;
                    case GUILayoutOption.Type.fixedHeight: e.minH = e.maxH = o.value; e.fixedH = true; e.stretchH = false; break;
                    case GUILayoutOption.Type.minWidth: e.minW = o.value; if (e.maxW < e.minW) e.maxW = e.minW; break;
                    case GUILayoutOption.Type.maxWidth: e.maxW = o.value; if (e.minW > e.maxW) e.minW = e.maxW; break;
                    case GUILayoutOption.Type.minHeight: e.minH = o.value; if (e.maxH < e.minH) e.maxH = e.minH; break;
                    case GUILayoutOption.Type.maxHeight: e.maxH = o.value; if (e.minH > e.maxH) e.minH = e.maxH; break;
                    case GUILayoutOption.Type.stretchWidth: e.stretchW = o.value != 0; break;
                    case GUILayoutOption.Type.stretchHeight: e.stretchH = o.value != 0; break;
                }
            }
        }

        internal static Rect GetRect(GUIContent content, GUIStyle style, GUILayoutOption[] options)
        {
            Group g = Current;
            GUIStyle s = style ?? GUIStyle.none;
            if (g == null) return new Rect(0, 0, 1, 1);
            if (s_Layout)
            {
                Vector2 size = s.CalcSize(content);
                Entry e = new Entry
                {
                    minW = size.x, minH = size.y, margin = s.margin, style = s, content = content,
                    stretchW = s.stretchWidth && s.fixedWidth == 0, stretchH = s.stretchHeight && s.fixedHeight == 0,
                    fixedW = s.fixedWidth > 0, fixedH = s.fixedHeight > 0
                };
                if (e.fixedW) e.maxW = e.minW;
                if (e.fixedH) e.maxH = e.minH;
                ApplyOptions(e, options);
                g.entries.Add(e);
                return new Rect(0, 0, 1, 1);
            }
            return Next(g).rect;
        }

        // The entry the Layout pass made for this call; if the calls changed since then, one past the last.
        static Entry Next(Group g)
        {
            int i = g.cursor++;
            // Unity throws an ArgumentException when a later pass asks for more controls than the
            // Layout pass recorded; this stub instead hands back an empty rect placed just after
            // the last entry.
            if (i < g.entries.Count) return g.entries[i];
            Entry last = g.entries.Count > 0 ? g.entries[g.entries.Count - 1] : null;
            Rect r = last == null ? new Rect(g.rect.x, g.rect.y, 0, 0) : last.rect;
            return new Entry { rect = g.horizontal ? new Rect(r.x + r.width, r.y, 0, r.height) : new Rect(r.x, r.y + r.height, r.width, 0) };
        }

        internal static void AddSpace(float pixels, bool flexible)
        {
            Group g = Current;
            if (g == null) return;
            if (!s_Layout)
            {
                g.cursor++;
                return;
            }
            Entry e = new Entry();
            if (g.horizontal)
            {
                e.minW = pixels;
                e.maxW = flexible ? float.MaxValue : pixels;
                e.stretchW = flexible;
            }
            else
            {
                e.minH = pixels;
                e.maxH = flexible ? float.MaxValue : pixels;
                e.stretchH = flexible;
            }
            g.entries.Add(e);
        }

        internal static Group BeginGroup(bool horizontal, bool scroll, GUILayoutOption[] options)
        {
            Group parent = Current, g;
            if (s_Layout || parent == null)
            {
                g = new Group { horizontal = horizontal, scroll = scroll, stretchW = true, stretchH = scroll, rect = new Rect(0, 0, 1, 1) };
                ApplyOptions(g, options);
                if (parent != null) parent.entries.Add(g);
            }
            else
            {
                Entry e = Next(parent);
                g = e as Group;
                // Where the recorded entry is not a group, Unity throws an ArgumentException about
                // a mismatched layout group; this stub instead starts a fresh, empty group at that
                // entry's rect.
                if (g == null || g.horizontal != horizontal || g.scroll != scroll) g = new Group { horizontal = horizontal, scroll = scroll, rect = e.rect };
            }
            g.cursor = 0;
            s_Stack.Add(g);
            return g;
        }

        internal static void EndGroup()
        {
            int mark = s_RootMarks.Count > 0 ? s_RootMarks[s_RootMarks.Count - 1] : -1;
            // An EndHorizontal or EndScrollView with no open group inside the current root is
            // silently ignored here, whereas Unity logs an error that BeginLayoutGroup must be
            // called first.
            if (s_Stack.Count - 1 > mark) s_Stack.RemoveAt(s_Stack.Count - 1);
        }

        // ---- Computing a root --------------------------------------------------------------------------------

        static void Compute(Group root)
        {
            Rect area = root.rect;
            CalcWidth(root);
            CalcHeight(root);
            root.minW = area.width;
            root.minH = area.height;
            SetHorizontal(root, area.x, area.width);
            CalcHeight(root);
            SetVertical(root, area.y, area.height);
        }

        static float Spacing(Entry prev, Entry next, bool horizontal)
        {
            if (prev == null) return horizontal ? next.margin.left : next.margin.top;
            return horizontal ? Math.Max(prev.margin.right, next.margin.left) : Math.Max(prev.margin.bottom, next.margin.top);
        }

        static void CalcWidth(Entry e)
        {
            Group g = e as Group;
            if (g == null) return;
            float sum = 0, max = 0;
            Entry prev = null;
            foreach (Entry c in g.entries)
            {
                CalcWidth(c);
                sum += Spacing(prev, c, true) + c.minW;
                max = Math.Max(max, c.minW + c.margin.horizontal);
                prev = c;
            }
            if (prev != null) sum += prev.margin.right;
            float natural = g.horizontal ? sum : max;
            g.contentW = natural;
            if (g.scroll) natural += ScrollbarSize;
            if (!g.fixedW) g.minW = Math.Min(Math.Max(g.minW, natural), g.maxW);
        }

        static void CalcHeight(Entry e)
        {
            Group g = e as Group;
            if (g == null)
            {
                if (!e.fixedH && e.style != null && e.style.wordWrap && e.rect.width > 1)
                {
                    e.minH = Math.Min(Math.Max(e.minH, e.style.CalcHeight(e.content, e.rect.width)), e.maxH);
                }
                return;
            }
            float sum = 0, max = 0;
            Entry prev = null;
            foreach (Entry c in g.entries)
            {
                CalcHeight(c);
                sum += Spacing(prev, c, false) + c.minH;
                max = Math.Max(max, c.minH + c.margin.vertical);
                prev = c;
            }
            if (prev != null) sum += prev.margin.bottom;
            float natural = g.horizontal ? max : sum;
            g.contentH = natural;
            if (!g.fixedH && !g.scroll) g.minH = Math.Min(Math.Max(g.minH, natural), g.maxH);
            if (!g.fixedH && g.scroll && g.minH == 0) g.minH = Math.Min(natural, g.maxH);
        }

        static float Size(Entry c, float available, bool horizontal)
        {
            float min = horizontal ? c.minW : c.minH, max = horizontal ? c.maxW : c.maxH;
            bool stretch = horizontal ? c.stretchW : c.stretchH;
            return stretch ? Math.Max(min, Math.Min(max, available)) : min;
        }

        static void SetHorizontal(Entry e, float x, float width)
        {
            e.rect = new Rect(x, e.rect.y, width, e.rect.height);
            Group g = e as Group;
            if (g == null) return;
            float inner = width, origin = x;
            if (g.scroll)
            {
                g.needV = g.fixedH && g.contentH > g.minH;
                inner = width - (g.needV ? ScrollbarSize : 0);
                origin = 0;
                g.contentW = Math.Max(g.contentW, inner);
            }
            Layout(g, origin, inner, true);
        }

        static void SetVertical(Entry e, float y, float height)
        {
            e.rect = new Rect(e.rect.x, y, e.rect.width, height);
            Group g = e as Group;
            if (g == null) return;
            Layout(g, g.scroll ? 0 : y, g.scroll ? Math.Max(g.contentH, 0) : height, false);
        }

        // Lays the group's entries out along one axis: along the group's direction one after the other (the
        // stretchable ones share what is left), across it each at the group's start.
        static void Layout(Group g, float start, float length, bool horizontal)
        {
            if (g.horizontal == horizontal)
            {
                float total = 0;
                int stretchers = 0;
                Entry prev = null;
                foreach (Entry c in g.entries)
                {
                    total += Spacing(prev, c, horizontal) + (horizontal ? c.minW : c.minH);
                    if (horizontal ? c.stretchW : c.stretchH) stretchers++;
                    prev = c;
                }
                if (prev != null) total += horizontal ? prev.margin.right : prev.margin.bottom;
                float extra = stretchers > 0 ? Math.Max(0, length - total) / stretchers : 0;
                float pos = start;
                prev = null;
                foreach (Entry c in g.entries)
                {
                    pos += Spacing(prev, c, horizontal);
                    float size = horizontal ? c.minW : c.minH;
                    if (horizontal ? c.stretchW : c.stretchH) size = Math.Min(size + extra, horizontal ? c.maxW : c.maxH);
                    if (horizontal) SetHorizontal(c, pos, size);
                    else SetVertical(c, pos, size);
                    pos += size;
                    prev = c;
                }
                if (g.scroll && !horizontal) g.contentH = Math.Max(g.contentH, pos - start + (prev != null ? prev.margin.bottom : 0));
            }
            else
            {
                foreach (Entry c in g.entries)
                {
                    float before = horizontal ? c.margin.left : c.margin.top;
                    float size = Size(c, length - (horizontal ? c.margin.horizontal : c.margin.vertical), horizontal);
                    if (horizontal) SetHorizontal(c, start + before, size);
                    else SetVertical(c, start + before, size);
                }
            }
        }
    }
}
