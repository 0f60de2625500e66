/*
 * Orbits, zooms and pans the camera rig in view mode, using either mouse and keys or touches.
 * Rotation goes to fullcamgroup. Zoom moves cam along its local z and moves protivoves by the
 * opposite amount. Panning translates fullcamgroup. Each motion keeps an accumulated target
 * (xDeg/yDeg or xDegRotate/yDegRotate) and the last applied value (lastX/lastY,
 * lastXRotate/lastYRotate), and applies only the difference each frame. Zoom and pan share yDeg
 * and lastY, so both must update lastY after applying their step.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class ownCameraScript : MonoBehaviour
{
	public ownCameraScript() 
	{
		zoomSpeed = 10f;
		panSpeed = 5f;
		vertical_limit_up = 90;
		zoom_limit_near = 1f;
		zoom_limit_far = 100f;
	}
	
	public Camera cam;
	public GameObject protivoves;
	public GameObject fullcamgroup;
	public float zoomSpeed;
	public float panSpeed;
	public int vertical_limit_up;
	public int vertical_limit_down;
	public float zoom_limit_near;
	public float zoom_limit_far;
	[HideInInspector]
	public float xDeg;
	[HideInInspector]
	public float yDeg;
	[HideInInspector]
	public float lastX;
	[HideInInspector]
	public float lastY;
	[NonSerialized]
	public static float xSpeed = 300f;
	[NonSerialized]
	public static float ySpeed = 300f;
	[HideInInspector]
	public float xDegRotate;
	[HideInInspector]
	public float yDegRotate;
	[HideInInspector]
	public float lastXRotate;
	[HideInInspector]
	public float lastYRotate;
	[HideInInspector]
	public int lastPixelX;
	[HideInInspector]
	public int lastPixelY;
	public Touch touch1;
	public Touch touch2;
	/// <summary>
	/// These only change the target angle. The rotation reaches the transform the next time Update
	/// applies a rotation step.
	/// </summary>
	public void add_yDegRotate(float degrees) { yDegRotate+=degrees; }
	public void add_xDegRotate(float degrees) { xDegRotate+=degrees; }
	public void add_yDegRotate_alittlebit()
	{
		// Zeroing lastXRotate first makes the yaw step the whole accumulated xDegRotate rather
		// than the change since the last step. Pitch jumps to 50 and is rotated by its difference
		// from the last applied pitch.
		lastXRotate = 0;
		yDegRotate = 50f;
		fullcamgroup.transform.Rotate(yDegRotate - lastYRotate, 0f, 0f, Space.Self);
		fullcamgroup.transform.Rotate(0f, xDegRotate - lastXRotate, 0f, Space.World);
		lastXRotate = xDegRotate;
		lastYRotate = yDegRotate;
	}
	public virtual void Update()
	{
		// Runs only when no GUI control holds the input, the scene is not in 2D, the app is in
		// view mode, and neither selection nor view mode is blocked.
		if (!(GUIUtility.hotControl != 0) && !commonVars.mode2d && (commonVars.mode == "view" || commonVars.viewmode) && !commonVars.blockSelection && !commonVars.blockViewMode)
		{
			float fixFramerate;
			Vector3 pos;
			if (!commonVars.mobile)
			{
				if (Input.GetMouseButton(0) && Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.LeftShift))
				{
					// The pitch target is clamped to [vertical_limit_down, vertical_limit_up],
					// which defaults to [0, 90]. Pitch rotates about the rig's own axis and yaw
					// about world up, so yaw stays level whatever the pitch.
					xDegRotate = xDegRotate + Input.GetAxis("Mouse X") * xSpeed * 0.02f;
					yDegRotate = yDegRotate - Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
					if (yDegRotate < vertical_limit_down)
					{
						yDegRotate = vertical_limit_down;
					}
					else
					{
						if (yDegRotate > vertical_limit_up)
						{
							yDegRotate = vertical_limit_up;
						}
					}
					if (yDegRotate > vertical_limit_down - 2 && yDegRotate < vertical_limit_up + 2)
					{
						fullcamgroup.transform.Rotate(yDegRotate - lastYRotate, 0f, 0f, Space.Self);
						fullcamgroup.transform.Rotate(0f, xDegRotate - lastXRotate, 0f, Space.World);
						lastXRotate = xDegRotate;
						lastYRotate = yDegRotate;
					}
				}
				else
				{
					if (Input.GetMouseButton(0) && Input.GetKey(KeyCode.LeftShift))
					{
						// The camera sits at negative local z, so the allowed range is
						// -zoom_limit_far..-zoom_limit_near, with protivoves mirrored at positive
						// z. The clamp runs before this frame's delta is added, so it acts on the
						// position reached in the previous frame.
						if (cam.transform.localPosition.z > - zoom_limit_near)
						{
							pos = cam.transform.localPosition;
							pos.z = -zoom_limit_near;
							cam.transform.localPosition = pos;
							pos = protivoves.transform.localPosition;
							pos.z = zoom_limit_near;
							protivoves.transform.localPosition = pos;
						}
						else
						{
							if (cam.transform.localPosition.z < - zoom_limit_far)
							{
								pos = cam.transform.localPosition;
								pos.z = -zoom_limit_far;
								cam.transform.localPosition = pos;
								pos = protivoves.transform.localPosition;
								pos.z = zoom_limit_far;
								protivoves.transform.localPosition = pos;
							}
						}
						// The zoom step is proportional to the current distance. With z=-10, Mouse
						// Y=1 and zoomSpeed 10, yDeg grows by 1*10*(-15)*0.02 = -3 negated, that
						// is +3, so z becomes -7.
						yDeg = yDeg - Input.GetAxis("Mouse Y") * zoomSpeed * (cam.transform.localPosition.z * 1.5f) * 0.02f;
						pos = cam.transform.localPosition;
						pos.z = pos.z + (yDeg - lastY);
						cam.transform.localPosition = pos;
						pos = protivoves.transform.localPosition;
						pos.z = pos.z + -(yDeg - lastY);
						protivoves.transform.localPosition = pos;
						lastY = yDeg;
					}
					else
					{
						if (Input.GetMouseButton(2))
						{
							// Pan speed scales with distance, because z is negative and the
							// product carries the sign. With Mouse X=1, zoomSpeed 10 and z=-20,
							// xDeg changes by -0.2. The rig is first lifted back to y=0 if it has
							// dropped below, then translated in its own space.
							xDeg = xDeg + Input.GetAxis("Mouse X") * zoomSpeed * cam.transform.localPosition.z * 0.001f;
							yDeg = yDeg - Input.GetAxis("Mouse Y") * zoomSpeed * cam.transform.localPosition.z * 0.001f;
							if (fullcamgroup.transform.position.y < 0)
							{
								pos = fullcamgroup.transform.position;
								pos.y = 0;
								fullcamgroup.transform.position = pos;
							}
							fullcamgroup.transform.Translate(xDeg - lastX, -(yDeg - lastY), 0f);
							lastX = xDeg;
							lastY = yDeg;
						}
					}
				}
			}
			else
			{
				if (Input.touchCount == 1)
				{
					// Dividing by framerate/50 normalises per-frame touch motion. At 100 fps,
					// fixFramerate is 2, which halves each step.
					fixFramerate = commonVars.framerate / 50f;
					xDegRotate = xDegRotate + Input.GetTouch(0).deltaPosition.x * xSpeed * 0.002f / fixFramerate;
					yDegRotate = yDegRotate - Input.GetTouch(0).deltaPosition.y * ySpeed * 0.002f / fixFramerate;
					if (yDegRotate < vertical_limit_down)
					{
						yDegRotate = vertical_limit_down;
					}
					else
					{
						if (yDegRotate > vertical_limit_up)
						{
							yDegRotate = vertical_limit_up;
						}
					}
					if (yDegRotate > vertical_limit_down - 2 && yDegRotate < vertical_limit_up + 2)
					{
						fullcamgroup.transform.Rotate(yDegRotate - lastYRotate, 0f, 0f, Space.Self);
						fullcamgroup.transform.Rotate(0f, xDegRotate - lastXRotate, 0f, Space.World);
					}
					lastXRotate = xDegRotate;
					lastYRotate = yDegRotate;
				}
				if (Input.touchCount == 2)
				{
					// touch1 is always the upper finger (larger y) and touch2 the lower one.
					if (Input.GetTouch(0).position.y < Input.GetTouch(1).position.y)
					{
						touch1 = Input.GetTouch(1);
						touch2 = Input.GetTouch(0);
					}
					else
					{
						touch1 = Input.GetTouch(0);
						touch2 = Input.GetTouch(1);
					}
					if (cam.transform.localPosition.z > - zoom_limit_near)
					{
						pos = cam.transform.localPosition;
						pos.z = -zoom_limit_near;
						cam.transform.localPosition = pos;
						pos = protivoves.transform.localPosition;
						pos.z = zoom_limit_near;
						protivoves.transform.localPosition = pos;
					}
					else
					{
						if (cam.transform.localPosition.z < - zoom_limit_far)
						{
							pos = cam.transform.localPosition;
							pos.z = -zoom_limit_far;
							cam.transform.localPosition = pos;
							pos = protivoves.transform.localPosition;
							pos.z = zoom_limit_far;
							protivoves.transform.localPosition = pos;
						}
					}
					// Fingers more than 100 px apart vertically zoom by their vertical spread
					// change, clamped to ±4 per frame. Otherwise the horizontal spread change
					// drives the zoom. lastPixelY records the magnitude of that change.
					if (Mathf.Abs(Input.GetTouch(0).position.y - Input.GetTouch(1).position.y) > 100)
					{
						float spreadDelta = touch1.deltaPosition.y - touch2.deltaPosition.y;
						if (spreadDelta > 4)
						{
							spreadDelta = 4f;
						}
						else
						{
							if (spreadDelta < -4)
							{
								spreadDelta = -4f;
							}
						}
						yDeg = yDeg - spreadDelta * zoomSpeed * cam.transform.localPosition.z * 0.002f / (commonVars.framerate / 50);
						pos = cam.transform.localPosition;
						pos.z = pos.z + (yDeg - lastY);
						cam.transform.localPosition = pos;
						pos = protivoves.transform.localPosition;
						pos.z = pos.z + -(yDeg - lastY);
						protivoves.transform.localPosition = pos;
						lastPixelY = (int)Mathf.Abs(touch1.deltaPosition.y - touch2.deltaPosition.y);
						lastY = yDeg;
					}
					else
					{
						yDeg = yDeg - (touch1.deltaPosition.x - touch2.deltaPosition.x) * zoomSpeed * cam.transform.localPosition.z * 0.002f;
						pos = cam.transform.localPosition;
						pos.z = pos.z + (yDeg - lastY);
						cam.transform.localPosition = pos;
						pos = protivoves.transform.localPosition;
						pos.z = pos.z + -(yDeg - lastY);
						protivoves.transform.localPosition = pos;
						lastPixelY = (int)Mathf.Abs(touch1.deltaPosition.x - touch2.deltaPosition.x);
						lastY = yDeg;
					}
				}
				if (Input.touchCount > 2)
				{
					if (Input.GetTouch(0).position.y < Input.GetTouch(1).position.y)
					{
						touch1 = Input.GetTouch(1);
						touch2 = Input.GetTouch(0);
					}
					else
					{
						touch1 = Input.GetTouch(0);
						touch2 = Input.GetTouch(1);
					}
					// With three or more touches the lower finger pans the rig. Exactly three
					// touches make the step five times larger.
					fixFramerate = 1 / (commonVars.framerate / 40);
					if (Input.touchCount == 3)
					{
						fixFramerate *= 5;
					}
					xDeg = xDeg + touch2.deltaPosition.x * panSpeed * fixFramerate * cam.transform.localPosition.z * 0.00004f;
					yDeg = yDeg - touch2.deltaPosition.y * panSpeed * fixFramerate * cam.transform.localPosition.z * 0.00004f;
					if (fullcamgroup.transform.position.y < 0)
					{
						pos = fullcamgroup.transform.position;
						pos.y = 0;
						fullcamgroup.transform.position = pos;
					}
					fullcamgroup.transform.Translate(xDeg - lastX, -(yDeg - lastY), 0f);
					lastX = xDeg;
					lastY = yDeg;
				}
			}
			if (commonVars.touchCount() > 0)
			{
				dmotion.isTransitioning = false;
			}
		}
	}
}
