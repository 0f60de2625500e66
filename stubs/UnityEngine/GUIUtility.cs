// Stand-in for Unity's UnityEngine.GUIUtility and FocusType: the hot control (the control the pressed pointer
// belongs to), the keyboard focus, control ids, the GUI.matrix helpers and GUI <-> screen point conversion.
namespace UnityEngine
{
    public enum FocusType { Native = 0, Keyboard = 1, Passive = 2 }

    public class GUIUtility
    {
        static int s_KeyboardControl;

        public static int hotControl { get; set; }

        public static int keyboardControl
        {
            get { return s_KeyboardControl; }
            set
            {
                if (value != s_KeyboardControl) GUI.ResetCursor();
                s_KeyboardControl = value;
            }
        }

        public static int GetControlID(FocusType focus) { return GUI.NextControlId(); }
        public static int GetControlID(int hint, FocusType focus) { return GUI.NextControlId(); }
        public static int GetControlID(FocusType focus, Rect position) { return GUI.NextControlId(); }
        public static int GetControlID(int hint, FocusType focus, Rect position) { return GUI.NextControlId(); }

        // As Unity: the pivot is taken in unclipped coordinates (group/window offsets added, GUI.matrix not applied)
        // and the rotation is put in front of the current matrix.
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 p = GUI.Unclip(pivotPoint);
            GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
        }

        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            Vector3 p = GUI.Unclip(pivotPoint);
            GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, new Vector3(scale.x, scale.y, 1)) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
        }

        public static Vector2 ScreenToGUIPoint(Vector2 screenPoint) { return GUI.ScreenToLocal(screenPoint); }
        public static Vector2 GUIToScreenPoint(Vector2 guiPoint) { return GUI.LocalToScreen(guiPoint); }

        public static Rect ScreenToGUIRect(Rect screenRect)
        {
            Vector2 p = ScreenToGUIPoint(new Vector2(screenRect.x, screenRect.y));
            return new Rect(p.x, p.y, screenRect.width, screenRect.height);
        }

        public static Rect GUIToScreenRect(Rect guiRect)
        {
            Vector2 p = GUIToScreenPoint(new Vector2(guiRect.x, guiRect.y));
            return new Rect(p.x, p.y, guiRect.width, guiRect.height);
        }

        public static void ExitGUI() { throw new ExitGUIException(); }
    }
}
