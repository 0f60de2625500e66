// Stand-in for Unity's UnityEngine.Event, EventType and EventModifiers: the IMGUI event an OnGUI pass sees as
// Event.current. GUI.RunFrame makes one per pass from the frame's input (see Input.cs). mousePosition is in the
// current GUI coordinates (after GUI.matrix, windows, groups and scroll views), as in Unity.
using System;

namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7,
        Layout = 8, Used = 12
    }

    [Flags]
    public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8 }

    public class Event
    {
        public static Event current { get; set; }

        EventType m_Type;
        internal Vector2 screenPosition;
        internal Vector2 screenDelta;

        public EventType rawType { get; private set; }
        public EventType type { get { return m_Type; } set { m_Type = value; } }
        public int clickCount { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public EventModifiers modifiers { get; set; }

        public Event() { }

        internal Event(EventType type, Vector2 screenPosition)
        {
            m_Type = type; rawType = type; this.screenPosition = screenPosition;
        }

        bool Live { get { return ReferenceEquals(this, current) && GUI.InPass; } }

        public Vector2 mousePosition
        {
            get { return Live ? GUI.ScreenToLocal(screenPosition) : screenPosition; }
            set { screenPosition = Live ? GUI.LocalToScreen(value) : value; }
        }

        public Vector2 delta
        {
            get { return Live ? GUI.ScreenToLocal(screenPosition) - GUI.ScreenToLocal(screenPosition - screenDelta) : screenDelta; }
            set { screenDelta = value; }
        }
        public bool isKey { get { return m_Type == EventType.KeyDown || m_Type == EventType.KeyUp; } }

        public void Use()
        {
            if (m_Type == EventType.Repaint || m_Type == EventType.Layout) return;
            m_Type = EventType.Used;
        }

        public override string ToString()
        {
            return isKey ? "Event:" + m_Type + "   Character:" + (int)character + "   Modifiers:" + modifiers + "   KeyCode:" + keyCode
                         : "Event:" + m_Type + "   mousePosition:" + screenPosition;
        }
    }
}
