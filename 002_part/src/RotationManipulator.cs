/*
 * Turns the current selection with three handles named ro_x, ro_y and ro_z. Each frame Update
 * casts a ray from touch 0, and a press on a collider tagged not_editable goes to OnMouseDown.
 * OnMouseDown records that object, dims it to alpha 0.4 and sets commonVars.blockSelection. While
 * rotating, touch movement turns every object in commonVars.selectedObjects, with its sign set by
 * camera yaw. OnMouseUp restores alpha 0.8, clears rotating and sets the unblock trigger, and a
 * release over a collider with rotation_snap above zero rounds the selected objects' Euler angles.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class RotationManipulator : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set when Update's raycast hits. A release calls OnMouseUp only if a hit has occurred since
    /// the last release, and then clears this flag.
    /// </summary>
    private bool nowTouching;
    public UnityEngine.GameObject romanip;
    /// <summary>
    /// The object last passed to OnMouseDown; OnMouseUp and the axis choice in Update go by its
    /// name. It is null until the first press, and OnMouseUp's catch absorbs the resulting
    /// exception.
    /// </summary>
    private UnityEngine.GameObject rotatingObj;
    public string LastHitName;
    public float dpos;
    public float dpos2;
    /// <summary>
    /// changeManipMaterial sets the alpha of all three handles, so each must be assigned and have a
    /// Renderer.
    /// </summary>
    public UnityEngine.GameObject RotateXHandle;
    public UnityEngine.GameObject RotateYHandle;
    public UnityEngine.GameObject RotateZHandle;
    public UnityEngine.Ray TouchRay;
    public UnityEngine.GameObject myobject;
    /// <summary>
    /// True from a press on ro_x, ro_y or ro_z until OnMouseUp; Update turns the selection only
    /// while it is set.
    /// </summary>
    public bool rotating;
    /// <summary>
    /// Yaw of full_camera_group in degrees, sampled on each rotating frame to decide whether the
    /// drag direction is mirrored.
    /// </summary>
    public float camobjrY;
    public UnityEngine.GameObject fullcamgroup;

    public RotationManipulator()
    {
        this.LastHitName = "?";
    }

    /// <summary>
    /// Resets all three handles to idle alpha 0.8 and keeps their RGB. Color is a struct, so each
    /// value is copied out, changed and assigned back; changing only the copy would never reach the
    /// material.
    /// </summary>
    public virtual void changeManipMaterial()
    {
        float idleAlpha = 0.8f;
        UnityEngine.Color xColor = this.RotateXHandle.GetComponent<UnityEngine.Renderer>().material.color;
        xColor.a = idleAlpha;
        this.RotateXHandle.GetComponent<UnityEngine.Renderer>().material.color = xColor;
        UnityEngine.Color handleColor = this.RotateYHandle.GetComponent<UnityEngine.Renderer>().material.color;
        handleColor.a = idleAlpha;
        this.RotateYHandle.GetComponent<UnityEngine.Renderer>().material.color = handleColor;
        handleColor = this.RotateZHandle.GetComponent<UnityEngine.Renderer>().material.color;
        handleColor.a = idleAlpha;
        this.RotateZHandle.GetComponent<UnityEngine.Renderer>().material.color = handleColor;
    }

    /// <summary>
    /// Fades the handles to idle, asks rotateManipulatorClass to switch the manipulator off, then
    /// caches the camera group that the rotating branch of Update reads.
    /// </summary>
    public virtual void Start()
    {
        this.changeManipMaterial();
        rotateManipulatorClass.toggleRotateManip("off");
        this.fullcamgroup = UnityEngine.GameObject.Find("full_camera_group");
    }

    /// <summary>
    /// Takes object because Update passes the hit GameObject untyped; any other value is coerced
    /// through the Boo runtime before the cast. Only the three handle names set rotating, but any
    /// pressed object is still dimmed and still blocks selection.
    /// </summary>
    public virtual void OnMouseDown(object clobject)
    {
        object pressedObject = clobject;
        if (!(clobject is UnityEngine.GameObject))
        {
            pressedObject = RuntimeServices.Coerce(pressedObject, typeof(UnityEngine.GameObject));
        }
        this.rotatingObj = (UnityEngine.GameObject) pressedObject;
        if ((this.rotatingObj.name == "ro_x") | (this.rotatingObj.name == "ro_y"))
        {
            this.rotating = true;
        }
        else if (this.rotatingObj.name == "ro_z")
        {
            this.rotating = true;
        }
        float pressedAlpha = 0.4f;
        UnityEngine.Color color = this.rotatingObj.GetComponent<UnityEngine.Renderer>().material.color;
        color.a = pressedAlpha;
        this.rotatingObj.GetComponent<UnityEngine.Renderer>().material.color = color;
        // SelectionController's Update skips all picking while this is set, so dragging a handle
        // cannot change the selection.
        commonVars.blockSelection = true;
    }

    /// <summary>
    /// Only handle names get their alpha restored and rotating cleared. Any exception is swallowed,
    /// and the finally block always sets the trigger to 1 instead of clearing blockSelection here.
    /// </summary>
    public virtual void OnMouseUp()
    {
        try
        {
            if ((this.rotatingObj.name == "ro_x") | (this.rotatingObj.name == "ro_y"))
            {
                this.rotating = false;
                float idleAlpha = 0.8f;
                UnityEngine.Color color = this.rotatingObj.GetComponent<UnityEngine.Renderer>().material.color;
                color.a = idleAlpha;
                this.rotatingObj.GetComponent<UnityEngine.Renderer>().material.color = color;
            }
            else if (this.rotatingObj.name == "ro_z")
            {
                this.rotating = false;
                float idleAlpha = 0.8f;
                UnityEngine.Color color = this.rotatingObj.GetComponent<UnityEngine.Renderer>().material.color;
                color.a = idleAlpha;
                this.rotatingObj.GetComponent<UnityEngine.Renderer>().material.color = color;
            }
        }
        catch (Exception) { }
        finally
        {
            commonVars.unblockSelectionInNextFrameTrigger = 1;
        }
    }

    public virtual void Update()
    {
        // A press can reach a handle before a GUI button over it takes the pointer; the release then
        // comes while hotControl is set, which the check below skips, so a drag with no touch left ends here.
        if (this.rotating && (UnityEngine.Input.touchCount == 0))
        {
            this.OnMouseUp();
        }
        bool touchingFlag = true;
        // Runs only when no GUI control holds the pointer, commonVars.mode2d is false, neither
        // LeftControl nor LeftShift is held, fewer than two touches exist, and GameObject.Find
        // locates ro_y. Find returns only an active object.
        if ((UnityEngine.GUIUtility.hotControl == 0) && (!commonVars.mode2d && (!UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl) && (!UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftShift) && ((UnityEngine.Input.touchCount < 2) && (UnityEngine.GameObject.Find("ro_y") != null))))))
        {
            UnityEngine.Quaternion manipRotation = this.romanip.transform.rotation;
            manipRotation.x = 0;
            this.romanip.transform.rotation = manipRotation;
            manipRotation = this.romanip.transform.rotation;
            manipRotation.y = 180;
            this.romanip.transform.rotation = manipRotation;
            manipRotation = this.romanip.transform.rotation;
            manipRotation.z = 0;
            this.romanip.transform.rotation = manipRotation;
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(commonVars.GetTouchPos(0));
            UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
            if (UnityEngine.Physics.Raycast(ray, out hit, 1000f))
            {
                this.nowTouching = true;
                this.LastHitName = hit.collider.gameObject.name;
                bool phaseFlag = true;
                // phaseFlag is always true, so these tests read the touch phases directly. On a
                // begin phase only colliders tagged not_editable are handed to OnMouseDown.
                if (phaseFlag == commonVars.GetTouchPhaseBegin(0))
                {
                    if (hit.collider.gameObject.tag == "not_editable")
                    {
                        this.OnMouseDown(hit.collider.gameObject);
                    }
                }
                else if ((phaseFlag == commonVars.GetTouchPhaseEnd(0)) && (commonVars.rotation_snap > 0))
                {
                    // Each selected object's x, y and z angles are rounded to the nearest multiple
                    // of rotation_snap. With a step of 15, 40 becomes floor(47.5 / 15) * 15 = 45,
                    // 35 becomes 30 and 355 becomes 360. Requiring rotation_snap > 0 keeps the
                    // divisor nonzero.
                    for (int i = 0; i < commonVars.selectedObjects.Count; i++)
                    {
                        object selected = commonVars.selectedObjects[i];
                        if (!(selected is UnityEngine.GameObject))
                        {
                            selected = RuntimeServices.Coerce(selected, typeof(UnityEngine.GameObject));
                        }
                        UnityEngine.GameObject selectedObj = (UnityEngine.GameObject) selected;
                        float snappedAngle = UnityEngine.Mathf.Floor((selectedObj.transform.rotation.eulerAngles.x + (commonVars.rotation_snap / 2)) / commonVars.rotation_snap) * commonVars.rotation_snap;
                        UnityEngine.Quaternion rotation = selectedObj.transform.rotation;
                        UnityEngine.Vector3 eulerAngles = rotation.eulerAngles;
                        eulerAngles.x = snappedAngle;
                        rotation.eulerAngles = eulerAngles;
                        selectedObj.transform.rotation = rotation;
                        snappedAngle = UnityEngine.Mathf.Floor((selectedObj.transform.rotation.eulerAngles.y + (commonVars.rotation_snap / 2)) / commonVars.rotation_snap) * commonVars.rotation_snap;
                        rotation = selectedObj.transform.rotation;
                        eulerAngles = rotation.eulerAngles;
                        eulerAngles.y = snappedAngle;
                        rotation.eulerAngles = eulerAngles;
                        selectedObj.transform.rotation = rotation;
                        snappedAngle = UnityEngine.Mathf.Floor((selectedObj.transform.rotation.eulerAngles.z + (commonVars.rotation_snap / 2)) / commonVars.rotation_snap) * commonVars.rotation_snap;
                        rotation = selectedObj.transform.rotation;
                        eulerAngles = rotation.eulerAngles;
                        eulerAngles.z = snappedAngle;
                        rotation.eulerAngles = eulerAngles;
                        selectedObj.transform.rotation = rotation;
                    }
                }
            }
            // A release ends the drag only when a raycast has hit since the last release.
            if (commonVars.GetTouchPhaseEnd(0) && (this.nowTouching == touchingFlag))
            {
                this.OnMouseUp();
                this.nowTouching = false;
            }
            if (this.rotating)
            {
                // Mirrors drags seen from the far side: ro_x inverts for yaw between 90 and 270,
                // and ro_z inverts for yaw between 180 and 360.
                this.camobjrY = this.fullcamgroup.transform.eulerAngles.y;
                float xTurn = 0f;
                float yTurn = 0f;
                float zTurn = 0f;
                UnityEngine.Vector2 touchDelta = commonVars.touchDeltaPos(0);
                // ro_x and ro_z follow vertical movement and ro_y follows horizontal movement. For
                // example, at yaw 0 and manipulationSpeed 1, a delta of 50 upward on ro_x gives
                // dpos 0.5 and xTurn -0.5.
                if (this.rotatingObj.name == "ro_x")
                {
                    this.dpos = (touchDelta.y / 100f) * commonVars.manipulationSpeed;
                    if ((this.camobjrY > 90f) && (this.camobjrY < 270f))
                    {
                        this.dpos *= -1;
                    }
                    xTurn -= this.dpos;
                }
                else if (this.rotatingObj.name == "ro_y")
                {
                    this.dpos = (touchDelta.x / 100f) * commonVars.manipulationSpeed;
                    yTurn -= this.dpos;
                }
                else if (this.rotatingObj.name == "ro_z")
                {
                    this.dpos = (touchDelta.y / 100f) * commonVars.manipulationSpeed;
                    if ((this.camobjrY > 180f) && (this.camobjrY < 360f))
                    {
                        this.dpos *= -1;
                    }
                    zTurn += this.dpos;
                }
                // The divisor grows with framerate, so each frame's turn shrinks as frames get
                // shorter: 60 fps gives 0.8 and 200 fps gives 1.5. Continuing the ro_x example at
                // 60 fps, each object turns -(-0.5) * 40 / 0.8 = 25 degrees about x, relative to
                // commonVars.rotationmode.
                float framerateDivisor = (commonVars.framerate / 200f) + 0.5f;
                for (int i = 0; i < commonVars.selectedObjects.Count; i++)
                {
                    object selected = commonVars.selectedObjects[i];
                    if (!(selected is UnityEngine.GameObject))
                    {
                        selected = RuntimeServices.Coerce(selected, typeof(UnityEngine.GameObject));
                    }
                    UnityEngine.GameObject selectedObj = (UnityEngine.GameObject) selected;
                    selectedObj.transform.Rotate((-xTurn * 40f) / framerateDivisor, (yTurn * 40f) / framerateDivisor, (-zTurn * 40f) / framerateDivisor, commonVars.rotationmode);
                }
            }
        }
    }
}
