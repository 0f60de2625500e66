// Stand-in for the FirstPersonControl script of Unity's Standard Assets (Mobile) (walks a first-person player
// with on-screen touch pads through a CharacterController). No pads or character physics here: a touch that
// begins in the left half of the screen is the move pad; its offset from where it began (full at 50 pixels)
// walks the object along its own forward and right axes.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour
{
    public float forwardSpeed = 4f;
    public float backwardSpeed = 1f;
    public float sidestepSpeed = 1f;
    Vector2 padStart;
    bool onPad;

    void Update()
    {
        if (Input.touchCount == 0)
        {
            return;
        }
        Touch touch = Input.GetTouch(0);
        if (touch.phase == TouchPhase.Began)
        {
            padStart = touch.position;
            onPad = padStart.x < Screen.width / 2;
        }
        if (!onPad)
        {
            return;
        }
        Vector2 pad = Vector2.ClampMagnitude((touch.position - padStart) / 50f, 1f);
        float forward = pad.y * (pad.y > 0 ? forwardSpeed : backwardSpeed);
        transform.Translate(new Vector3(pad.x * sidestepSpeed, 0f, forward) * Time.deltaTime);
    }
}
