/*
 * Places this object once at startup relative to the camera's bottom-left screen corner. Every
 * frame it then overwrites the x, y and z components of its rotation quaternion, leaving w as it
 * is.
 */
using UnityEngine;

public class CompassDisplay : MonoBehaviour
{
	public virtual void Start()
	{
		Vector3 objPerspCameraWorldPoints = Camera.main.ScreenToWorldPoint(new Vector3 ( 0, 0, 0));
			// Translate moves in local space by default. commonVars.compasPositionAdjust is
			// divided by 1000, so the default (1,0) adds 0.001 to x and 0 to z.
			transform.Translate(new Vector3(-(objPerspCameraWorldPoints.x + 1.609f) * 1.001f + commonVars.compasPositionAdjust.x / 1000, ((objPerspCameraWorldPoints.y ) - 3.45f), 0 + (commonVars.compasPositionAdjust.y / 1000)));
	}

	public virtual void Update()
	{
		Quaternion rotation = transform.rotation;
		rotation.x = 0;
		transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.y = 180;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
  	}
}
