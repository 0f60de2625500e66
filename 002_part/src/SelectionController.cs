/*
 * Picks and clears the selection from single touches while commonVars allows it. Each frame Update
 * casts a ray from the camera through the active touch. A release, or a hold of exactly
 * longTapLength frames, over a hit object selects it through createPrimitivesClass unless a
 * GUITexture covers the point, and other tags clear the selection. Begin and move phases track
 * where a drag started and how far it travelled, which separates taps from drags and can hand a
 * drag over to quickdrag_manipulator. Every release then also runs a rectangle pass, and three
 * counters carry the gesture across frames.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class SelectionController : UnityEngine.MonoBehaviour
{
    private bool nowTouching;
    public UnityEngine.GUITexture selection_rect;
    public bool usingRectSelection;
    public bool rectsel;
    public bool hittheobject;
    private UnityEngine.Bounds bounds;
    private UnityEngine.MeshFilter mf;
    public UnityEngine.Vector3 originalPos;
    public UnityEngine.Vector3 topFrontLeft;
    public UnityEngine.Vector3 topFrontRight;
    public UnityEngine.Vector3 topBackLeft;
    public UnityEngine.Vector3 topBackRight;
    public UnityEngine.Vector3 bottomFrontLeft;
    public UnityEngine.Vector3 bottomFrontRight;
    public UnityEngine.Vector3 bottomBackLeft;
    public UnityEngine.Vector3 bottomBackRight;
    private bool borderSelectionMode;
    public Main_Interface MainInterface;
    /// <summary>
    /// Travel of all touches summed since the last begin phase. A release counts as a tap only
    /// while this is below 6.
    /// </summary>
    public int lastTouchDifference;
    public int longTapCount;
    /// <summary>
    /// -1 means idle. The first qualifying tap sets it to 0, and then it counts frames until it
    /// exceeds commonVars.doubleTapLength.
    /// </summary>
    public int doubleTapCount;
    /// <summary>
    /// Long-tap length in frames, recomputed each frame as commonVars.longTapLength * framerate /
    /// 150, so the hold time stays about longTapLength / 150 seconds. A value of 30 gives 15 frames
    /// at 75 fps and 30 frames at 150 fps.
    /// </summary>
    public int longTapLength;
    /// <summary>
    /// Set on a begin phase when the hit object or its parent is selected; move phases then start
    /// quickdrag.
    /// </summary>
    public bool beganDragFromSelectedObject;
    public UnityEngine.GameObject CameraGroup;

    public SelectionController()
    {
        this.doubleTapCount = -1;
    }

    public virtual void Start()
    {
        this.MainInterface = (Main_Interface) UnityEngine.GameObject.Find("full_camera_group").GetComponent("Main_Interface");
        this.CameraGroup = UnityEngine.GameObject.Find("full_camera_group");
    }

    public virtual void Update()
    {
        // Runs only when no GUI click is under way, commonVars.mode2d is false, blockSelection is
        // clear, neither LeftControl nor LeftShift is held, fewer than two touches exist and
        // selection_mode is on.
        if (!commonVars.clicking_on_gui && !commonVars.mode2d && !commonVars.blockSelection && !UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl) && !UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftShift) && (UnityEngine.Input.touchCount < 2) && commonVars.selection_mode)
        {
            this.longTapLength = (int) (commonVars.longTapLength * (commonVars.framerate / 150f));
            int touchCount = commonVars.touchCount();
            int touchIndex = (touchCount == 2) ? 1 : 0;
            UnityEngine.Vector2 touchPos = commonVars.GetTouchPos(touchIndex);
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touchPos);
            // Keeps the direction but starts the ray at the camera instead of the near plane, so
            // objects nearer than the near plane can still be hit.
            ray.origin = UnityEngine.Camera.main.transform.position;
            UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
            UnityEngine.GameObject hitted = null;
            bool touch1TapPhaseEnd = commonVars.GetTouchPhaseEnd(touchIndex);
            bool touch1MovePhase = commonVars.GetTouchPhaseMove(touchIndex);
            if (UnityEngine.Physics.Raycast(ray, out hit, 1000f))
            {
                this.nowTouching = true;
                hitted = hit.collider.gameObject;
                bool phaseFlag = true;
                // True on release. Otherwise it is true only while a touch lasts, on the exact
                // frame that longTapCount equals longTapLength.
                bool tapEndOrLongTap = touch1TapPhaseEnd;
                if (!touch1TapPhaseEnd)
                {
                    tapEndOrLongTap = touchCount > 0;
                    if (touchCount > 0)
                    {
                        tapEndOrLongTap = this.longTapCount == this.longTapLength;
                    }
                }
                if (phaseFlag == tapEndOrLongTap)
                {
                    if (this.doubleTapCount < 0)
                    {
                        this.doubleTapCount++;
                    }
                    // Acts only on a tap that moved under 6 and has not passed the long tap: with
                    // longTapLength 15, a release at count 10 after 4 of travel qualifies. On the
                    // long-tap frame the counter is bumped twice, so the later release fails this
                    // test and the tap actions do not repeat.
                    if ((this.lastTouchDifference < 6) && (this.longTapCount <= this.longTapLength))
                    {
                        // Tapping an already selected createdObjects whose first child is a
                        // wallsQuad toggles its collider mode and clears Main_Interface's
                        // first_time_height_editing_trigger.
                        if (((hitted.tag == "createdObjects") && commonVars.selectedObjects.Contains(hitted)) && (hitted.transform.GetChild(0).tag == "wallsQuad"))
                        {
                            createPrimitivesClass.changeCollidersMode(hitted);
                            this.MainInterface.first_time_height_editing_trigger = false;
                        }
                        if (hitted.tag != "not_editable")
                        {
                            if ((((hitted.tag == "createdObjects") || (hitted.tag == "autofloor")) || (hitted.tag == "floor")) || (hitted.tag == "wallsQuad"))
                            {
                                // Every GUITexture in the scene is hit-tested at the touch point,
                                // and a hit on any of them leaves the selection unchanged.
                                bool overGuiTexture = false;
                                UnityEngine.GUITexture[] textureArray = (UnityEngine.GUITexture[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GUITexture));
                                for (int index = 0; index < textureArray.Length; index++)
                                {
                                    if (textureArray[index].HitTest(touchPos))
                                    {
                                        overGuiTexture = true;
                                    }
                                }
                                if (!overGuiTexture)
                                {
                                    createPrimitivesClass.selectObject(hitted, false);
                                    if (commonVars.cam_to_object_when_selecting)
                                    {
                                        createPrimitivesClass.cameraGroupToCenterOfSelected(null);
                                    }
                                    this.rectsel = false;
                                    this.hittheobject = true;
                                }
                            }
                            else
                            {
                                createPrimitivesClass.deselect_all();
                                translateManipulatorClass.toggleTranslManip("off");
                                rotateManipulatorClass.toggleRotateManip("off");
                            }
                        }
                        // On a real release, not a long tap, a selection cube toggles its parent's
                        // collider mode when the tags of the parent, its first child or the cube
                        // itself match.
                        if (hitted.name == "3d_selection_cube")
                        {
                            if (touch1TapPhaseEnd && ((((hitted.transform.parent.gameObject.tag == "createdObjects") && (hitted.transform.parent.GetChild(0).tag == "wallsQuad")) || ((hitted.transform.parent.gameObject.tag == "wallsQuad") && (hitted.transform.parent.parent.gameObject.tag == "createdObjects"))) || ((hitted.tag == "createdObjects") && (hitted.transform.GetChild(0).tag == "wallsQuad"))))
                            {
                                createPrimitivesClass.changeCollidersMode(hitted.transform.parent.gameObject);
                            }
                        }
                        // The long tap also asks full_camera_group, through SendMessage, to open
                        // the object properties menu.
                        if (this.longTapCount == this.longTapLength)
                        {
                            UnityEngine.GameObject.Find("full_camera_group").SendMessage("open_object_props_menu_if_closed");
                        }
                    }
                    this.longTapCount++;
                    if (touch1TapPhaseEnd)
                    {
                        this.longTapCount = 0;
                    }
                    commonVars.blockViewMode = false;
                }
                else if (phaseFlag == commonVars.GetTouchPhaseBegin(touchIndex))
                {
                    this.lastTouchDifference = 0;
                    this.beganDragFromSelectedObject = false;
                    for (int j = 0; j < commonVars.selectedObjects.Count; j++)
                    {
                        object selected = commonVars.selectedObjects[j];
                        if (!(selected is UnityEngine.GameObject))
                        {
                            selected = RuntimeServices.Coerce(selected, typeof(UnityEngine.GameObject));
                        }
                        UnityEngine.GameObject selectedObj = (UnityEngine.GameObject) selected;
                        if (hitted == selectedObj)
                        {
                            this.beganDragFromSelectedObject = true;
                        }
                        else if ((hitted.transform.parent != null) && (hitted.transform.parent.gameObject == selectedObj))
                        {
                            this.beganDragFromSelectedObject = true;
                        }
                    }
                }
                else if (phaseFlag == touch1MovePhase)
                {
                    // Each move frame adds every touch's delta length to the travel. While the
                    // drag began on the selection, it calls initRaycast and then
                    // onTouchBeginFunction.
                    UnityEngine.Vector2 touchDelta = new UnityEngine.Vector2();
                    for (int i = 0; i < commonVars.touchCount(); i++)
                    {
                        touchDelta = commonVars.touchDeltaPos(i);
                        this.lastTouchDifference = (int) (this.lastTouchDifference + touchDelta.magnitude);
                    }
                    if (this.beganDragFromSelectedObject)
                    {
                        commonVars.quickdrag2 = true;
                        quickdrag_manipulator.initRaycast();
                        quickdrag_manipulator.onTouchBeginFunction();
                    }
                }
            }
            // Advances once per frame with any touch, whether the ray hit or not. Together with
            // the bump above, a qualifying frame adds two.
            if (touchCount > 0)
            {
                this.longTapCount++;
            }
            // With doubleTapLength 20, the counter is 1 on the tap frame and returns to -1 twenty
            // frames later.
            if (this.doubleTapCount > -1)
            {
                this.doubleTapCount++;
            }
            if (this.doubleTapCount > commonVars.doubleTapLength)
            {
                this.doubleTapCount = -1;
            }
            // More than four touches start a smooth turn of the camera group by 180 degrees about
            // its y axis, keeping its position.
            if (touchCount > 4)
            {
                UnityEngine.Vector3 position = this.CameraGroup.transform.position;
                UnityEngine.Quaternion turnedRotation = UnityEngine.Quaternion.Euler(this.CameraGroup.transform.rotation.eulerAngles.x, this.CameraGroup.transform.rotation.eulerAngles.y + 180f, this.CameraGroup.transform.rotation.eulerAngles.z);
                dmotion.startSmoothTransition(this.CameraGroup, position, turnedRotation);
            }
            // The rectangle spans originalPos and the release point in either drag direction: from
            // (200, 100) to (50, 300) it becomes x 50, y 100, width 150, height 200.
            if (commonVars.GetTouchPhaseEnd(touchIndex))
            {
                this.rectsel = true;
                UnityEngine.Rect dragRect = new UnityEngine.Rect(UnityEngine.Mathf.Min(originalPos.x, touchPos.x), UnityEngine.Mathf.Min(originalPos.y, touchPos.y), UnityEngine.Mathf.Abs(originalPos.x - touchPos.x), UnityEngine.Mathf.Abs(originalPos.y - touchPos.y));
                int rectSelectedCount = 0;
                UnityEngine.GameObject[] allObjects = (UnityEngine.GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
                for (int i = 0; i < allObjects.Length; i++)
                {
                    // Candidates are createdObjects, autofloor and floor objects with a
                    // MeshFilter, plus every wallsQuad. Each is tested by its transform position
                    // projected to the screen, not by its bounds.
                    if ((((allObjects[i].tag == "createdObjects") || (allObjects[i].tag == "autofloor") || (allObjects[i].tag == "floor")) && (allObjects[i].GetComponent(typeof(UnityEngine.MeshFilter)) != null)) || (allObjects[i].tag == "wallsQuad"))
                    {
                        UnityEngine.Vector3 screenPos = UnityEngine.Camera.main.WorldToScreenPoint(allObjects[i].transform.position);
                        if (dragRect.Contains(screenPos) && this.usingRectSelection)
                        {
                            createPrimitivesClass.selectObject(allObjects[i], false);
                            rectSelectedCount++;
                            this.rectsel = false;
                        }
                    }
                }
                if ((rectSelectedCount > 0) && commonVars.cam_to_object_when_selecting)
                {
                    createPrimitivesClass.cameraGroupToCenterOfSelected(null);
                }
                if ((commonVars.selectedObjects.Count > 0) && !RuntimeServices.EqualityOperator(commonVars.selectedObjects[0], null) && ((commonVars.selectedObjects[0] as UnityEngine.GameObject).tag == "wallsQuad"))
                {
                    translateManipulatorClass.toggleTranslManip("off");
                    rotateManipulatorClass.toggleRotateManip("off");
                }
                // After a miss, hit holds its default value with no transform, so the selection is
                // cleared. A release on a selected wallsQuad under a createdObjects parent instead
                // toggles its collider mode.
                if (hit.transform == null)
                {
                    createPrimitivesClass.deselect_all();
                    translateManipulatorClass.toggleTranslManip("off");
                    rotateManipulatorClass.toggleRotateManip("off");
                }
                else if (commonVars.selectedObjects.Contains(hitted) && (hitted.tag == "wallsQuad") && (hitted.transform.parent.tag == "createdObjects"))
                {
                    createPrimitivesClass.changeCollidersMode(hitted);
                }
                this.usingRectSelection = false;
                this.hittheobject = false;
            }
        }
    }

    /// <summary>
    /// Joins object names, each followed by a newline, so A and B give "A\nB\n". Any exception, a
    /// null list included, stops the loop and returns what was built so far.
    /// </summary>
    public virtual string gameObjectArrayListToString(ArrayList arraylist)
    {
        string str = string.Empty;
        try
        {
            for (int i = 0; i < arraylist.Count; i++)
            {
                object item = arraylist[i];
                if (!(item is UnityEngine.GameObject))
                {
                    item = RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
                }
                UnityEngine.GameObject listedObj = (UnityEngine.GameObject) item;
                str = str + (listedObj.name + "\n");
            }
        }
        catch (Exception)
        {
        }
        return str;
    }
}
