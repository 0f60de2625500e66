// Stand-in for Unity's UnityEngine.GUISkin: the set of styles the IMGUI controls draw with. A new skin has
// the built-in skin's shapes (margins, paddings, alignments, fixed sizes); GUI.skin = null gives the default.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's GUISkin, which derives from ScriptableObject and so from UnityEngine.Object,
    /// this is a plain class, so a skin here cannot be passed where an Object is expected.
    /// </summary>
    public class GUISkin
    {
        public string name = "GUISkin";
        public GUIStyle box, button, toggle, label, textField, textArea, window;
        public GUIStyle horizontalSlider, horizontalSliderThumb, verticalSlider, verticalSliderThumb;
        public GUIStyle horizontalScrollbar, horizontalScrollbarThumb, horizontalScrollbarLeftButton, horizontalScrollbarRightButton;
        public GUIStyle verticalScrollbar, verticalScrollbarThumb, verticalScrollbarUpButton, verticalScrollbarDownButton;
        public GUIStyle scrollView;

        public GUISkin()
        {
            box = new GUIStyle("box", 4, 4, 4, 4, 4, TextAnchor.UpperCenter, true);
            button = new GUIStyle("button", 4, 6, 6, 3, 3, TextAnchor.MiddleCenter, false);
            button.border = new RectOffset(6, 6, 6, 4);
            toggle = new GUIStyle("toggle", 4, 15, 0, 3, 0, TextAnchor.UpperLeft, false);
            label = new GUIStyle("label", 4, 2, 2, 1, 2, TextAnchor.UpperLeft, true);
            textField = new GUIStyle("textfield", 4, 3, 3, 3, 3, TextAnchor.UpperLeft, false);
            textArea = new GUIStyle("textarea", 4, 3, 3, 3, 3, TextAnchor.UpperLeft, true);
            window = new GUIStyle("window", 0, 6, 6, 20, 6, TextAnchor.UpperCenter, true);
            window.border = new RectOffset(8, 8, 18, 8);
            horizontalSlider = new GUIStyle("horizontalslider", 4, 3, 3, 0, 0, TextAnchor.UpperLeft, false) { fixedHeight = 12 };
            horizontalSliderThumb = new GUIStyle("horizontalsliderthumb", 0, 7, 7, 0, 0, TextAnchor.UpperLeft, false) { fixedWidth = 10, fixedHeight = 12, stretchWidth = false };
            verticalSlider = new GUIStyle("verticalslider", 4, 0, 0, 3, 3, TextAnchor.UpperLeft, false) { fixedWidth = 12, stretchWidth = false, stretchHeight = true };
            verticalSliderThumb = new GUIStyle("verticalsliderthumb", 0, 0, 0, 7, 7, TextAnchor.UpperLeft, false) { fixedWidth = 12, fixedHeight = 10, stretchWidth = false };
            horizontalScrollbar = new GUIStyle("horizontalscrollbar", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false) { fixedHeight = 15 };
            horizontalScrollbarThumb = new GUIStyle("horizontalscrollbarthumb", 0, 6, 6, 0, 0, TextAnchor.UpperLeft, false) { fixedHeight = 13 };
            horizontalScrollbarLeftButton = new GUIStyle("horizontalscrollbarleftbutton", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false);
            horizontalScrollbarRightButton = new GUIStyle("horizontalscrollbarrightbutton", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false);
            verticalScrollbar = new GUIStyle("verticalscrollbar", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false) { fixedWidth = 15, stretchWidth = false, stretchHeight = true };
            verticalScrollbarThumb = new GUIStyle("verticalscrollbarthumb", 0, 0, 0, 6, 6, TextAnchor.UpperLeft, false) { fixedWidth = 15, stretchWidth = false };
            verticalScrollbarUpButton = new GUIStyle("verticalscrollbarupbutton", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false);
            verticalScrollbarDownButton = new GUIStyle("verticalscrollbardownbutton", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false);
            scrollView = new GUIStyle("scrollview", 0, 0, 0, 0, 0, TextAnchor.UpperLeft, false);
        }

        public override string ToString() { return name + " (UnityEngine.GUISkin)"; }
    }
}
