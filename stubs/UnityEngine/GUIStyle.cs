// Stand-in for Unity's IMGUI style types: UnityEngine.GUIStyle, GUIStyleState, RectOffset, GUIContent and the
// enums TextAnchor, TextAlignment, FontStyle, ScaleMode, ImagePosition. Nothing is rendered;
// a style holds the values the scripts set and sizes text roughly (7 px a character, 16 px a line).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's enums have more members, so the int values differ: TextAnchor.MiddleLeft is 2 here
    /// but 3 in Unity, MiddleCenter 3 against 4, LowerLeft 4 against 6, FontStyle.Italic 1 against
    /// 2, ScaleMode.ScaleToFit 1 against 2, ImagePosition.ImageOnly 0 against 2; TextAlignment has
    /// no members, while Unity's has Left, Center and Right.
    /// </summary>
    public enum TextAnchor { UpperLeft, UpperCenter, MiddleLeft, MiddleCenter, LowerLeft }
    public enum TextAlignment { }
    public enum FontStyle { Normal, Italic }
    public enum ScaleMode { StretchToFill, ScaleToFit }
    public enum ImagePosition { ImageOnly, TextOnly }

    public class RectOffset
    {
        public int left, right, top, bottom;

        public RectOffset() { }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left; this.right = right; this.top = top; this.bottom = bottom;
        }

        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }

        public override string ToString() { return "RectOffset (l:" + left + " r:" + right + " t:" + top + " b:" + bottom + ")"; }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = Color.black;
    }

    public class GUIContent
    {
        public string text = "";
        public Texture image;

        /// <summary>
        /// Each read returns a new content here, unlike Unity, where none is one shared static
        /// field.
        /// </summary>
        public static GUIContent none { get { return new GUIContent(""); } }

        public GUIContent() { }
        public GUIContent(string text) { this.text = text ?? ""; }
        public GUIContent(Texture image) { this.image = image; }

        // What the `show` listing prints for this content.
        internal string Describe()
        {
            if (!string.IsNullOrEmpty(text) || image == null) return text ?? "";
            return "[texture " + image.name + "]";
        }
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState();
        public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset();
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool wordWrap;
        public ImagePosition imagePosition;
        public float fixedWidth, fixedHeight;
        public bool stretchWidth = true, stretchHeight;

        static GUIStyle s_None;
        public static GUIStyle none { get { return s_None ?? (s_None = new GUIStyle { name = "none" }); } }

        public GUIStyle() { }

        internal GUIStyle(string name, int margin, int padLeft, int padRight, int padTop, int padBottom, TextAnchor alignment, bool wordWrap)
        {
            this.name = name;
            this.margin = new RectOffset(margin, margin, margin, margin);
            padding = new RectOffset(padLeft, padRight, padTop, padBottom);
            this.alignment = alignment;
            this.wordWrap = wordWrap;
            normal.textColor = Color.white;
        }

        public float lineHeight { get { return fontSize > 0 ? fontSize + 3 : 16; } }
        internal float charWidth { get { return fontSize > 0 ? fontSize * 0.55f : 7; } }

        public Vector2 CalcSize(GUIContent content)
        {
            float w = 0, h = 0;
            if (content != null && content.image != null && imagePosition != ImagePosition.TextOnly)
            {
                w = content.image.width;
                h = content.image.height;
            }
            if (content != null && !string.IsNullOrEmpty(content.text) && imagePosition != ImagePosition.ImageOnly)
            {
                string[] lines = content.text.Split('\n');
                int longest = 0;
                foreach (string line in lines) longest = Math.Max(longest, line.Length);
                w += longest * charWidth;
                h = Math.Max(h, lines.Length * lineHeight);
            }
            else if (h == 0)
            {
                h = lineHeight;
            }
            w += padding.horizontal;
            h += padding.vertical;
            if (fixedWidth > 0) w = fixedWidth;
            if (fixedHeight > 0) h = fixedHeight;
            return new Vector2(w, h);
        }

        public float CalcHeight(GUIContent content, float width)
        {
            if (fixedHeight > 0) return fixedHeight;
            Vector2 size = CalcSize(content);
            if (!wordWrap || content == null || string.IsNullOrEmpty(content.text)) return size.y;
            float inner = Math.Max(width - padding.horizontal, charWidth);
            int perLine = Math.Max(1, (int)(inner / charWidth));
            int lines = 0;
            foreach (string line in content.text.Split('\n')) lines += Math.Max(1, (line.Length + perLine - 1) / perLine);
            return Math.Max(size.y, lines * lineHeight + padding.vertical);
        }

        public override string ToString() { return "GUIStyle '" + name + "'"; }
    }
}
