/*
 * Lets the user drag the selected objects directly while quickdrag mode is on. Update raycasts
 * from the first touch or mouse position into static fields. A press on the first selected object,
 * matched by name, or on a child whose parent matches, calls OnMouseDown, which records the
 * camera's forward and horizontal right directions and sets translating. While translating, each
 * frame turns the clamped pointer delta into a world vector and moves every selected object by it,
 * and the camera group follows. On release, positions and scales snap to grids and OnMouseUp
 * clears translating. All state is static and shared by every instance.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class quickdrag_manipulator : MonoBehaviour
{
	public quickdrag_manipulator() {}
	
	public virtual void Start()
	{
		fullcamgroup = GameObject.Find("full_camera_group");
	}
	
	[NonSerialized]
	public static bool nowTouching;
	
	[NonSerialized]
	public static string translation_axis = "tr_xz";
	
	[NonSerialized]
	public static float dpos;
	
	[NonSerialized]
	public static float dpos2;
	
	[NonSerialized]
	public static GameObject fullcamgroup;
	
	[NonSerialized]
	public static float camobjrY;
	
	[NonSerialized]
	public static Vector2 touchdelta;
	
	[NonSerialized]
	public static GameObject myobject;
	
	[NonSerialized]
	public static bool translating;
	
	[NonSerialized]
	public static string heightLabelText;
	
	[NonSerialized]
	public static Transform cameraTransform;
	
	[NonSerialized]
	public static Vector3 forward;
	
	[NonSerialized]
	public static Vector3 right;
	
	[NonSerialized]
	public static Ray ray;
	
	[NonSerialized]
	public static RaycastHit hit;
	
	public static void OnMouseDown(GameObject clobject)
	{
		translation_axis = "tr_xz";
		translating = true;
		cameraTransform = Camera.main.transform;
		forward = cameraTransform.TransformDirection(Vector3.forward);
		// This is forward turned 90° in the horizontal plane. For example, forward (0,0,1) gives
		// right (1,0,0).
		right = new Vector3(forward.z, 0f, -forward.x);
		// Blocks selection from the start of a drag. The release branch in Update sets
		// unblockSelectionInNextFrameTrigger.
		commonVars.blockSelection = true;
	}
	
	public virtual void OnMouseUp()
	{
		translating = false;
		commonVars.quickdrag2 = false;
	}
	
	public static bool initRaycast()
	{
		ray = Camera.main.ScreenPointToRay(commonVars.GetTouchPos(0));
		hit = default(RaycastHit);
		// Casts up to 1000 units and stores hit for onTouchBeginFunction, which must only run
		// after a successful cast.
		return Physics.Raycast(ray, out hit, 1000f);
	}
	
	public static void onTouchBeginFunction()
	{
		nowTouching = true;
		GameObject clobject = hit.collider.gameObject;
		if (clobject != null && commonVars.selectedObjects.Count > 0)
		{
			// Matching compares names only, so any hit object with the same name as the first
			// selected object also starts a drag.
			if ((clobject.tag == "createdObjects" || clobject.tag == "floor" || clobject.tag == "autofloor") && clobject.name == (commonVars.selectedObjects[0] as GameObject).name)
			{
				OnMouseDown(clobject);
			}
			if (clobject.transform.parent != null && clobject.transform.parent.gameObject.tag == "createdObjects" && clobject.transform.parent.gameObject.name == (commonVars.selectedObjects[0] as GameObject).name)
			{
				OnMouseDown(clobject.transform.parent.gameObject);
			}
		}
	}
	public virtual void Update()
	{
		bool touchingFlag = true;
		if (!(GUIUtility.hotControl != 0) && !commonVars.mode2d && !commonVars.walkmode && commonVars.quickdrag && commonVars.quickdrag2 && !Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.LeftShift) && Input.touchCount < 2)
		{
			if (initRaycast())
			{
				nowTouching = true;
				bool phaseFlag = true;
				if (phaseFlag == commonVars.GetTouchPhaseBegin(0))
				{
					onTouchBeginFunction();
				}
				else
				{
					if (phaseFlag == commonVars.GetTouchPhaseEnd(0))
					{
						GameObject obj = null;
						float step = default(float);
						Vector3 v;
						if (commonVars.translation_snap > 0)
						{
							int i = 0;
							while (i < commonVars.selectedObjects.Count)
							{
								object o = commonVars.selectedObjects[i];
								if (!(o is GameObject))
								{
									o = RuntimeServices.Coerce(o, (typeof(GameObject)));
								}
								obj = (GameObject) o;
								// Rounds each axis to the nearest multiple of snap/10. With
								// translation_snap 5 the step is 0.5, so x=1.3 gives
								// floor(1.55/0.5)=3, which is 1.5.
								step = commonVars.translation_snap/10f;
								v = obj.transform.position;
								v.x = Mathf.Floor((v.x+(step/2))/step)*step;
								obj.transform.position = v;
								v = obj.transform.position;
								v.y = Mathf.Floor((v.y+(step/2))/step)*step;
								obj.transform.position = v;
								v = obj.transform.position;
								v.z = Mathf.Floor((v.z+(step/2))/step)*step;
								obj.transform.position = v;
								i++;
							}
						}
						if (commonVars.scale_snap > 0)
						{
							int i = 0;
							while (i < commonVars.selectedObjects.Count)
							{
								object o = commonVars.selectedObjects[i];
								if (!(o is GameObject))
								{
									o = RuntimeServices.Coerce(o, (typeof(GameObject)));
								}
								obj = (GameObject) o;
								step = commonVars.scale_snap/10f;
								v = obj.transform.localScale;
								v.x = Mathf.Floor((v.x+(step/2))/step)*step;
								obj.transform.localScale = v;
								v = obj.transform.localScale;
								v.y = Mathf.Floor((v.y+(step/2))/step)*step;
								obj.transform.localScale = v;
								v = obj.transform.localScale;
								v.z = Mathf.Floor((v.z+(step/2))/step)*step;
								obj.transform.localScale = v;
								i++;
							}
						}
					}
				}
			}
			// Release handling runs whether or not this frame's raycast hit anything.
			if (commonVars.GetTouchPhaseEnd(0) && (nowTouching == touchingFlag))
			{
				OnMouseUp();
				nowTouching = false;
				translateManipulatorClass.showHeightLabel = false;
				snapSelectedObjectsToAnotherObjects();
				commonVars.unblockSelectionInNextFrameTrigger = 1;
			}
			if (translating)
			{
				camobjrY = fullcamgroup.transform.eulerAngles.y;
				Vector3 trVector = Vector3.zero;
				int i = 0;
				GameObject obj = null;
				Camera projectorCamera = Camera.main;
				// At 60 fps this divisor is 12. Larger frame rates give smaller per-frame moves.
				float framerateDivisor = commonVars.framerate/5;
				touchdelta = commonVars.touchDeltaPos(0);
				// Each delta component is clamped to ±10 px per frame before it is scaled.
				if (touchdelta.x > 10)
				{
					touchdelta.x = 10f;
				}
				else
				{
					if (touchdelta.x < -10)
					{
						touchdelta.x = -10f;
					}
				}
				if (touchdelta.y > 10)
				{
					touchdelta.y = 10f;
				}
				else
				{
					if (touchdelta.y < -10)
					{
						touchdelta.y = -10f;
					}
				}
				if (translation_axis == "tr_x")
				{
					dpos = touchdelta.x/60*commonVars.manipulationSpeed;
					trVector.x -= dpos*right.x;
				}
				else
				{
					if (translation_axis == "tr_y")
					{
						dpos = touchdelta.y/60*commonVars.manipulationSpeed;
						trVector.y -= dpos;
					}
					else
					{
						if (translation_axis == "tr_z")
						{
							dpos = touchdelta.x/60*commonVars.manipulationSpeed;
							trVector.z -= dpos*right.z;
						}
						else
						{
							if (translation_axis == "tr_xz")
							{
								// Squaring while keeping the sign gives a slow response to small
								// drags and at most 10*10/200 = 0.5 × manipulationSpeed per frame.
								// In scale mode the forward component reuses the horizontal drag.
								dpos = touchdelta.x*Mathf.Abs(touchdelta.x)/200*commonVars.manipulationSpeed;
								if (commonVars.mode == "scale")
								{
									dpos2 = dpos;
								}
								else
								{
									dpos2 = touchdelta.y*Mathf.Abs(touchdelta.y)/200*commonVars.manipulationSpeed;
								}
								trVector.x -= dpos2*forward.x;
								trVector.z -= dpos2*forward.z;
								trVector.x -= dpos*right.x;
								trVector.z -= dpos*right.z;
							}
							else
							{
								if (translation_axis == "tr_yx")
								{
									dpos = touchdelta.x/60*commonVars.manipulationSpeed;
									if (commonVars.mode == "scale")
									{
										dpos2 = dpos;
									}
									else
									{
										dpos2 = touchdelta.y/60*commonVars.manipulationSpeed;
									}
									trVector.x -= dpos*right.x;
									trVector.y -= dpos2;
								}
								else
								{
									if (translation_axis == "tr_yz")
									{
										dpos = touchdelta.x/60*commonVars.manipulationSpeed;
										if (commonVars.mode == "scale")
										{
											dpos2 = dpos;
										}
										else
										{
											dpos2 = touchdelta.y/60*commonVars.manipulationSpeed;
										}
										trVector.z -= dpos*right.z;
										trVector.y -= dpos2;
									}
								}
							}
						}
					}
				}
				// The vector is multiplied by the camera's negative local z, which flips the sign
				// and scales the move with zoom distance. With dx=10, speed 1, right.x=1, z=-12
				// and a divisor of 12, trVector.x goes from -0.5 to +0.5.
				trVector = new Vector3((trVector.x*projectorCamera.transform.localPosition.z)/framerateDivisor, (trVector.y*projectorCamera.transform.localPosition.z)/framerateDivisor, (trVector.z*projectorCamera.transform.localPosition.z)/framerateDivisor);
				Vector3 pos;
				while (i < commonVars.selectedObjects.Count)
				{
					object o = commonVars.selectedObjects[i];
					if (!(o is GameObject))
					{
						o = RuntimeServices.Coerce(o, (typeof(GameObject)));
					}
					obj = (GameObject) o;
					float objSizeY = obj.GetComponent<Collider>().bounds.size.y;
					// An object counts as above the floor when its bottom (centre minus half the
					// collider height) is above y=0.
					bool objIsAboveFloor = obj.transform.position.y > objSizeY/2;
					pos = obj.transform.position;
					pos.x = pos.x+trVector.x;
					obj.transform.position = pos;
					pos = obj.transform.position;
					pos.z = pos.z+trVector.z;
					obj.transform.position = pos;
					// The camera group moves once, with the first object, so the objects keep
					// their place on screen.
					pos = commonVars.full_cam_group.transform.position;
					pos.x = pos.x+trVector.x;
					if (i == 0) commonVars.full_cam_group.transform.position = pos;
					pos = commonVars.full_cam_group.transform.position;
					pos.z = pos.z+trVector.z;
					if (i == 0) commonVars.full_cam_group.transform.position = pos;
					if (objIsAboveFloor)
					{
						pos = obj.transform.position;
						pos.y = pos.y+trVector.y;
						obj.transform.position = pos;
						pos = commonVars.full_cam_group.transform.position;
						pos.y = pos.y+trVector.y;
						if (i == 0) commonVars.full_cam_group.transform.position = pos;
					}
					else
					{
						// At or below the floor, only upward moves apply, and the object is pushed
						// back so its bottom sits at y=0. The camera group then takes that
						// object's y; this is done for every object, so the last one decides.
						if (trVector.y > 0)
						{
							pos = obj.transform.position;
							pos.y = pos.y+trVector.y;
							obj.transform.position = pos;
						}
						if (obj.transform.position.y < objSizeY/2)
						{
							pos = obj.transform.position;
							pos.y = objSizeY/2;
							obj.transform.position = pos;
						}
						pos = commonVars.full_cam_group.transform.position;
						pos.y = obj.transform.position.y;
						commonVars.full_cam_group.transform.position = pos;
					}
					i++;
				}
				if (trVector.y != 0)
				{
					translateManipulatorClass.showHeightLabel = true;
					// The label shows the bottom height of the last object moved, times 50 and
					// floored, so a bottom at 0.5 shows "25". Values of zero or below show "0".
					float currentLowerY = Mathf.Floor((obj.transform.position.y - (obj.GetComponent<Collider>().bounds.size.y/2))*50);
					if (currentLowerY > 0)
					{
						heightLabelText = currentLowerY.ToString();
					}
					else
					{
						heightLabelText = "0";
					}
				}
			}
		}
	}
	
	public virtual void snapSelectedObjectsToAnotherObjects()
	{
	}
}
