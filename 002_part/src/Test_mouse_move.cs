/*
 * Each frame, moves this object to the point where the mouse ray from the main camera meets the
 * horizontal plane through the origin, lowered by one unit.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_mouse_move : MonoBehaviour
{
    public Plane castedPlane = new Plane(Vector3.up,Vector3.zero);
    public Ray ray;
    public float hitDistance = 100;
    
    public virtual void  Main (){}
    
    public virtual void  Update (){
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(castedPlane.Raycast(ray,out hitDistance))
			{
				Vector3 rayPoint = ray.GetPoint(hitDistance) - new Vector3(0,1,0) ;
				transform.position = rayPoint; 
			}
    }
}
