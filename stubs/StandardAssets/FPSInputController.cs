// Stand-in for the FPSInputController and CharacterMotor scripts of Unity's Standard Assets (walk a first-person
// player with the "Horizontal" and "Vertical" input axes through a CharacterController). No character physics
// here: the axes walk the object along its own right and forward axes at `speed` units a second.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
    public float speed = 6f;

    void Update()
    {
        transform.Translate(new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical")) * (speed * Time.deltaTime));
    }
}
