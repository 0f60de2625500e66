// Stand-in for Unity's UnityEngine.Event, EventType and EventModifiers: the IMGUI event an OnGUI pass sees as
// Event.current. GUI.RunFrame makes one per pass from the frame's input (see Input.cs). mousePosition is in the
// current GUI coordinates (after GUI.matrix, windows, groups and scroll views), as in Unity.
using System;

namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7,
        Layout = 8, DragUpdated = 9, DragPerform = 10, Ignore = 11, Used = 12, ValidateCommand = 13, ExecuteCommand = 14,
        DragExited = 15, ContextClick = 16, MouseEnterWindow = 20, MouseLeaveWindow = 21
    }

    [Flags]
    public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8, Numeric = 16, CapsLock = 32, FunctionKey = 64 }

    public class Event
    {
        public static Event current { get; set; }

        EventType m_Type;
        internal Vector2 screenPosition;
        internal Vector2 screenDelta;

        public EventType rawType { get; private set; }
        public EventType type { get { return m_Type; } set { m_Type = value; } }
        public int button { get; set; }
        public int clickCount { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public EventModifiers modifiers { get; set; }
        public string commandName { get; set; } = "";

        public Event() { }

        public Event(Event other)
        {
            m_Type = other.m_Type; rawType = other.rawType; screenPosition = other.screenPosition; screenDelta = other.screenDelta;
            button = other.button; clickCount = other.clickCount; keyCode = other.keyCode; character = other.character;
            modifiers = other.modifiers; commandName = other.commandName;
        }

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

        public bool shift { get { return (modifiers & EventModifiers.Shift) != 0; } }
        public bool control { get { return (modifiers & EventModifiers.Control) != 0; } }
        public bool alt { get { return (modifiers & EventModifiers.Alt) != 0; } }
        public bool command { get { return (modifiers & EventModifiers.Command) != 0; } }
        public bool isMouse { get { return m_Type == EventType.MouseDown || m_Type == EventType.MouseUp || m_Type == EventType.MouseDrag || m_Type == EventType.MouseMove; } }
        public bool isKey { get { return m_Type == EventType.KeyDown || m_Type == EventType.KeyUp; } }

        public EventType GetTypeForControl(int controlID) { return m_Type; }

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
