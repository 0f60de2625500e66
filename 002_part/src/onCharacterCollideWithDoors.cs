/*
 * Moves the character past door objects. On every physics step that the collider stays in contact
 * with an object tagged "createdObjects" whose asset path contains "dveri", it asks
 * "full_camera_group" to play a door sound. It then mirrors this object's parent across the door's
 * position.
 */
using System;
using UnityEngine;

[System.Serializable]
public class onCharacterCollideWithDoors : MonoBehaviour
{
	public onCharacterCollideWithDoors() {}
	
	public virtual void OnCollisionStay(Collision collision)
	{
		GameObject other = collision.gameObject;
		if (other.tag == "createdObjects")
		{
			object_properties prop = (object_properties)other.GetComponent("object_properties");
			if (prop != null && prop.object_asset_path.Contains("dveri"))
			{
				GameObject.Find("full_camera_group").SendMessage("playDoorSound");
				// The offset is measured from the door to the parent. Subtracting 2.2 times it
				// lands the parent 1.2 times as far away on the opposite side. For example, with
				// the parent at x=1 and the door at x=0, the new x is 1 - 2.2 = -1.2.
				float offsetX = gameObject.transform.parent.gameObject.transform.position.x - other.transform.position.x;
				float offsetZ = gameObject.transform.parent.gameObject.transform.position.z - other.transform.position.z;
				Vector3 pos = gameObject.transform.parent.gameObject.transform.position;
				pos.x = pos.x - offsetX * 2.2f;
				gameObject.transform.parent.gameObject.transform.position = pos;
				pos = gameObject.transform.parent.gameObject.transform.position;
				pos.z = pos.z - offsetZ * 2.2f;
				gameObject.transform.parent.gameObject.transform.position = pos;
			}
		}
	}
}
