// Stand-in for the DragRigidbody script of Unity's Standard Assets (drags a rigidbody with the
// mouse through a spring joint). There is no physics engine here, so it is a plain component
// that only lets the project add and remove it.
using UnityEngine;

public class DragRigidbody : MonoBehaviour
{
}
