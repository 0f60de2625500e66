// Stand-in for Unity's UnityEngine.GUIUtility: the hot control (the control the pressed pointer
// belongs to), the keyboard focus, the GUI.matrix helpers and screen -> GUI point conversion.
namespace UnityEngine
{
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

        // As Unity: the pivot is taken in unclipped coordinates (group/window offsets added, GUI.matrix not applied)
        // and the rotation is put in front of the current matrix.
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 p = GUI.Unclip(pivotPoint);
            GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
        }

        public static Vector2 ScreenToGUIPoint(Vector2 screenPoint) { return GUI.ScreenToLocal(screenPoint); }
    }
}
