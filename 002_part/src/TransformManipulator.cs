/*
 * Drags the selected objects with a six-handle gizmo driven by the first touch or the mouse,
 * either moving them or changing their scale depending on commonVars.mode. Update raycasts from
 * the touch point each frame and reacts to the touch phase: on begin it calls OnMouseDown, which
 * records the pressed handle and caches the camera axes; while translating it turns the touch
 * delta into a world offset; on end it snaps positions or scales and calls OnMouseUp. Handle
 * transparency signals the state: 0.8 at rest, 0.4 while pressed. In translate mode the camera
 * group moves with the objects, and a vertical move fills a height label that OnGUI draws.
 */
using UnityEngine;

[System.Serializable]
public class TransformManipulator : MonoBehaviour
{
	/// <summary>
	/// Set when the raycast hits anything; the release branch in Update only runs while it is true.
	/// </summary>
	private bool nowTouching;
	public GameObject trmanip;
	/// <summary>
	/// Last object passed to OnMouseDown; Update picks the drag axis from its name.
	/// </summary>
	private GameObject translatingObj;
	public string lastHitName="?";
	public float dpos;
	public float dpos2;
	public GameObject tr_x;
	public GameObject tr_y;
	public GameObject tr_z;
	public GameObject tr_xz;
	public GameObject tr_yx;
	public GameObject tr_yz;
	public GameObject fullcamgroup;
	public float camobjrY;

	/// <summary>
	/// Sets all six handles to alpha 0.8, the resting value that OnMouseUp also restores.
	/// </summary>
	public virtual void changeManipMaterial()
 {
		float curOpac = 0.8f;

		Color colr = tr_yz.GetComponent<Renderer>().material.color;
		colr.a = curOpac;
		tr_yz.GetComponent<Renderer>().material.color = colr;

		curOpac = 0.8f;
			
		colr = tr_yx.GetComponent<Renderer>().material.color;
		colr.a = curOpac;
		tr_yx.GetComponent<Renderer>().material.color = colr;

		curOpac = 0.8f;
			
		colr = tr_xz.GetComponent<Renderer>().material.color;
			colr.a = curOpac;
			tr_xz.GetComponent<Renderer>().material.color = colr;

			curOpac = 0.8f;
			
			colr = tr_z.GetComponent<Renderer>().material.color;
			colr.a = curOpac;
			tr_z.GetComponent<Renderer>().material.color = colr;

			curOpac = 0.8f;
			
			colr = tr_y.GetComponent<Renderer>().material.color;
			colr.a = curOpac;
			tr_y.GetComponent<Renderer>().material.color = colr;

			curOpac = 0.8f;
			
			colr = tr_x.GetComponent<Renderer>().material.color;
			colr.a = curOpac;
			tr_x.GetComponent<Renderer>().material.color = colr;
}

	/// <summary>
	/// Restores handle alpha, hides the manipulator and caches the camera group that Update reads
	/// its yaw from.
	/// </summary>
	public virtual void Start()
 {
		changeManipMaterial();
		translateManipulatorClass.toggleTranslManip("off");
		fullcamgroup = GameObject.Find("full_camera_group");
	}

	public Vector2 touchdelta;
	public Ray ray;
	public GameObject myobject;
	public bool translating;
	// One height for the label: the quick drag writes the same value.
	public string heightLabelText { get { return quickdrag_manipulator.heightLabelText; } set { quickdrag_manipulator.heightLabelText = value; } }
	public virtual void OnMouseDown(object clobject){
		// The argument is an object, so it is cast or coerced to GameObject through the Boo
		// runtime.
		translatingObj = (((clobject as GameObject) == null) ? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(clobject, typeof(GameObject)) : clobject as GameObject);
		// Only the six named handles start a drag; the fade and selection block below apply to
		// whatever object was pressed.
		if (translatingObj.name=="tr_x" || translatingObj.name=="tr_y" || translatingObj.name=="tr_z" || translatingObj.name=="tr_xz" || translatingObj.name=="tr_yx" || translatingObj.name=="tr_yz"){
			// Pressing a handle outside translate or scale mode switches back to whichever of
			// those two was used last.
			if ((commonVars.mode != "translate" && commonVars.mode != "scale")){
				commonVars.mode=commonVars.lastTranslateOrScaleMode;
			}
			translating = true;
			cameraTransform = UnityEngine.Camera.main.transform;

			// Determine the forward vector of the camera
			forward = cameraTransform.TransformDirection (Vector3.forward);

			// Determine the right vector based on the forward	
			right = new Vector3 (forward.z, 0, -forward.x);
		}

		float curOpac = 0.4f;
		
		Color colr = translatingObj.GetComponent<Renderer>().material.color;
		colr.a = curOpac;
		translatingObj.GetComponent<Renderer>().material.color = colr;
		commonVars.blockSelection = true;
	}

	/// <summary>
	/// Any exception, for example when no object has been pressed yet and translatingObj is null,
	/// is swallowed and the release does nothing.
	/// </summary>
	public virtual void OnMouseUp(){
	try {
		if (translatingObj.name=="tr_x" || translatingObj.name=="tr_y" || translatingObj.name=="tr_z" || translatingObj.name=="tr_xz" || translatingObj.name=="tr_yx" || translatingObj.name=="tr_yz"){
			translating = false; 
			float curOpac = 0.8f;
			
			Color colr = translatingObj.GetComponent<Renderer>().material.color;
			colr.a = curOpac;
			translatingObj.GetComponent<Renderer>().material.color = colr;
			
		}
	} catch (System.Exception ) {
		
	}
	}

	public virtual void Update(){
		// Skips manipulation while an IMGUI control is active, in 2D mode, with Shift or Ctrl
		// held, or during a multi-touch gesture.
		if (GUIUtility.hotControl == 0 && commonVars.mode2d == false && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false && Input.touchCount < 2)
 {
			// The handles only exist in the scene while the manipulator is shown, so this gates
			// all handle work.
			if (GameObject.Find("tr_x") != null)
   {
				Quaternion manipRot=trmanip.transform.rotation;
				manipRot.x=0;
				trmanip.transform.rotation=manipRot;

				manipRot=trmanip.transform.rotation;
				manipRot.y=180;
				trmanip.transform.rotation=manipRot;

				manipRot=trmanip.transform.rotation;
				manipRot.z=0;
				trmanip.transform.rotation=manipRot;

				ray = UnityEngine.Camera.main.ScreenPointToRay(commonVars.GetTouchPos(0));
				RaycastHit hit=default(RaycastHit);
				// Rays reach 1000 units; a miss leaves nowTouching unchanged and skips the press
				// and snap steps.
				if (Physics.Raycast(ray, out hit, 1000))
    {
					nowTouching=true;
					lastHitName=hit.collider.gameObject.name;
					var touchBegin = true;
					if (touchBegin == commonVars.GetTouchPhaseBegin(0))
     {
						// The handles are recognised by this tag; the press only becomes a drag if
						// the object also has one of the handle names.
						if (hit.collider.gameObject.tag == "not_editable")
      {
							OnMouseDown(hit.collider.gameObject);
						}
					}
					else {
					var touchEnd = true;
					if (touchEnd == commonVars.GetTouchPhaseEnd(0))
     {
						GameObject g_obj= null;
						float snapfactor=default(float);
						// A snap value of 0 or less turns snapping off; snapping happens once,
						// when the touch ends over a hit.
						if (commonVars.translation_snap > 0)
       {
							int i=0;
							while (i < commonVars.selectedObjects.Count)
       {
								g_obj=(((commonVars.selectedObjects[i] as GameObject) == null) ? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(commonVars.selectedObjects[i], typeof(GameObject)) : commonVars.selectedObjects[i] as GameObject);
								snapfactor=commonVars.translation_snap/10.0f;

								Vector3 snappedPos=g_obj.transform.position;
								// Rounds to the nearest multiple of snapfactor: snap 5 gives 0.5,
								// and x = 1.3 becomes Floor(1.55 / 0.5) * 0.5 = 1.5.
								snappedPos.x=Mathf.Floor((snappedPos.x+(snapfactor/2))/snapfactor)*snapfactor;
								snappedPos.y=Mathf.Floor((snappedPos.y+(snapfactor/2))/snapfactor)*snapfactor;
								snappedPos.z=Mathf.Floor((snappedPos.z+(snapfactor/2))/snapfactor)*snapfactor;
								g_obj.transform.position=snappedPos;

								i++;
							}
						}

						if (commonVars.scale_snap > 0)
       {
							int j=0;
							while (j < commonVars.selectedObjects.Count)
       {
								g_obj= (((commonVars.selectedObjects[j] as GameObject) == null) ? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(commonVars.selectedObjects[j], typeof(GameObject)) : commonVars.selectedObjects[j] as GameObject);
								// Scale snapping uses the same nearest-multiple rounding, with
								// scale_snap / 10 as the step.
								snapfactor=commonVars.scale_snap/10.0f;

								Vector3 snappedScale=g_obj.transform.localScale;
								snappedScale.x=Mathf.Floor((snappedScale.x+(snapfactor/2))/snapfactor)*snapfactor;
								snappedScale.y=Mathf.Floor((snappedScale.y+(snapfactor/2))/snapfactor)*snapfactor;
								snappedScale.z=Mathf.Floor((snappedScale.z+(snapfactor/2))/snapfactor)*snapfactor;
								g_obj.transform.localScale=snappedScale;

								j++;
							}
						}

					}
					}
				}
				var touchingFlag = true;
				// The release runs even if the last ray missed, as long as a hit was seen during
				// this touch; selection is unblocked one frame later.
				if (commonVars.GetTouchPhaseEnd(0) && nowTouching == touchingFlag)
    {
					OnMouseUp();
					nowTouching=false;
					translateManipulatorClass.showHeightLabel=false;
					commonVars.unblockSelectionInNextFrameTrigger=1;
				}
				if (translating)
    {
					camobjrY=fullcamgroup.transform.eulerAngles.y;
					float xcomp=0;float ycomp=0;float zcomp=0;
					touchdelta=commonVars.touchDeltaPos(0);
					if (translatingObj.name=="tr_x")
    {
						// Single-axis drags divide the pixel delta by 60: a 30-pixel drag at speed
						// 2 gives dpos = 1, which is then weighted by the camera's right vector.
						dpos = touchdelta.x/60 * commonVars.manipulationSpeed;
						xcomp-=dpos * right.x;
					}

					else if (translatingObj.name=="tr_y")
    {
						dpos = touchdelta.y/60 * commonVars.manipulationSpeed;
						ycomp-=dpos;
					}

					else if (translatingObj.name=="tr_z")
    {
						dpos = touchdelta.x/60 * commonVars.manipulationSpeed;
						zcomp-=dpos * right.z;
					}

					if (translatingObj.name=="tr_xz")
    {
						// Multiplying the delta by its own absolute value keeps the sign but grows
						// quadratically: 10 pixels give 100 / 200 = 0.5 times the speed.
						dpos = (touchdelta.x * Mathf.Abs(touchdelta.x))/200 * commonVars.manipulationSpeed;

						if (commonVars.mode == "scale")
       {
							// In scale mode the horizontal drag alone drives both axes, so they
							// change together.
							dpos2 = dpos;
						}
						else {
							dpos2 = (touchdelta.y * Mathf.Abs(touchdelta.y))/200 * commonVars.manipulationSpeed;
						}

	xcomp-=dpos2 * forward.x;
						zcomp-=dpos2 * forward.z;
						xcomp-=dpos * right.x;
						zcomp-=dpos * right.z;
					}

					else if (translatingObj.name=="tr_yx")
    {
						dpos = touchdelta.x/60 * commonVars.manipulationSpeed;
						if (commonVars.mode == "scale")
       {
							dpos2 = dpos;
						}
						else {
							dpos2 = touchdelta.y/60 * commonVars.manipulationSpeed;
						}
	xcomp-=dpos * right.x;
						ycomp-=dpos2;
					}

					else if (translatingObj.name=="tr_yz")
    {
						dpos = touchdelta.x/60 * commonVars.manipulationSpeed;
						if (commonVars.mode == "scale")
       {
							dpos2 = dpos;
						}
						else {
							dpos2 = touchdelta.y/60 * commonVars.manipulationSpeed;
						}
	zcomp-=dpos * right.z;
						ycomp-=dpos2;
					}
					int k=0;
					GameObject obj=null;
					Camera cam = Camera.main;
				// All three components are multiplied by the camera's local z divided by 10, so
				// with z = 20 the offset doubles.
				Vector3 transPos = new Vector3 ( ((xcomp * (cam.transform.localPosition.z/10))),((ycomp * (cam.transform.localPosition.z/10))),((zcomp)) * (cam.transform.localPosition.z/10));					if (commonVars.mode == "translate")
       {
						k=0;
						// The camera group is shifted inside this loop, once, with the first
						// selected object.
						while (k < commonVars.selectedObjects.Count)
       {
							obj=(((commonVars.selectedObjects[k] as GameObject) == null) ? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(commonVars.selectedObjects[k], typeof(GameObject)) : commonVars.selectedObjects[k] as GameObject);
							float ysize=obj.GetComponent<Collider>().bounds.size.y;
							// An object whose centre is higher than half its collider height
							// counts as lifted off the floor at y = 0.
							bool aboveZero=obj.transform.position.y > ysize/2;

							Vector3 objPos=obj.transform.position;
							objPos.x = objPos.x + transPos.x;
							objPos.z = objPos.z + transPos.z;
							obj.transform.position=objPos;

							Vector3 camPos=commonVars.full_cam_group.transform.position;
							camPos.x = camPos.x + transPos.x;
							camPos.z = camPos.z + transPos.z;
							if (k == 0) commonVars.full_cam_group.transform.position=camPos;

							// When lifted, the object moves freely in y and the first object's
							// move also lifts the camera group.
							if (aboveZero)
       {
								objPos=obj.transform.position;
								objPos.y = objPos.y + transPos.y;
								obj.transform.position=objPos;
								camPos=commonVars.full_cam_group.transform.position;
								camPos.y = camPos.y + transPos.y;
								if (k == 0) commonVars.full_cam_group.transform.position=camPos;
							}
							else {
								// At floor level the object can only rise; a downward offset is
								// ignored, and the clamp below keeps the object from sinking below
								// half its height.
								if (transPos.y > 0)
        {
									objPos=obj.transform.position;
									objPos.y = objPos.y + transPos.y;
									obj.transform.position=objPos;
								}
								if (obj.transform.position.y < ysize/2)
        {
									objPos=obj.transform.position;
									objPos.y=ysize/2;
									obj.transform.position=objPos;
								}
								// In this branch the camera group's height is set to the object's
								// height for every selected object, not only the first.
								camPos=commonVars.full_cam_group.transform.position;
								camPos.y = obj.transform.position.y;
								commonVars.full_cam_group.transform.position=camPos;
							}
							k++;
						}

						// The label uses obj, which after the loop is the last selected object.
						if (transPos.y != 0)
       {
							translateManipulatorClass.showHeightLabel=true;
							// The bottom height is scaled by 50 and floored: a centre at 1.2 with
							// a height of 1 gives Floor(0.7 * 50) = 35.
							float heightAboveFloor = Mathf.Floor((obj.transform.position.y - (obj.GetComponent<Collider>().bounds.size.y/2)) * 50);
							if (heightAboveFloor > 0)
        {
								heightLabelText="" + (heightAboveFloor);
							}
							else {
								heightLabelText="0";
							}
						}
					}
					else if (commonVars.mode == "scale"){
						k=0;
						// Scaling adds the same offset to localScale for every selected object,
						// with no lower bound.
						while (k < commonVars.selectedObjects.Count)
						{
							obj=(((commonVars.selectedObjects[k] as GameObject) == null) ? (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(commonVars.selectedObjects[k], typeof(GameObject)) : commonVars.selectedObjects[k] as GameObject);

							Vector3 objScale=obj.transform.localScale;
							objScale.x = objScale.x + transPos.x;
							objScale.y = objScale.y + transPos.y;
							objScale.z = objScale.z + transPos.z;
							obj.transform.localScale=objScale;

							k++;
						}
					}
				}
			}

		}
	}
	public Transform cameraTransform;
	public Vector3 forward;
	public Vector3 right;
	/// <summary>
	/// The label is shown only between a vertical move and the touch release that clears
	/// showHeightLabel.
	/// </summary>
	public virtual void OnGUI(){
		if (translateManipulatorClass.showHeightLabel)
  {
			int oldfSize=GUI.skin.textField.fontSize;
			// The skin is shared, so the font size is enlarged only for this field and then
			// restored.
			GUI.skin.textField.fontSize = 23;

			GUI.TextField(new Rect(Screen.width - 310, Screen.height/4, 300, 37),"Высота от пола: " + heightLabelText + " см");

			GUI.skin.textField.fontSize=oldfSize;
		}
	}
	public virtual void Main(){}
}
