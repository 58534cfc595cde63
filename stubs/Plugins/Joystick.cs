// Stand-in for Unity's on-screen Joystick script (mobile standard assets). While its GameObject is
// active, a touch (the held mouse) that goes down inside the zone it is drawn at (its GUITexture's
// pixelInset, screen pixels from the bottom left, as Input.mousePosition is) is followed: position
// is the touch's offset from the zone's centre over half the zone's size on each axis, kept within
// -1..1; when the touch ends position goes back to (0,0).
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Rect touchZone;
    public Vector2 position;
    bool _followed;

    void Update()
    {
        Rect zone = GetComponent<GUITexture>().pixelInset;
        Vector3 touch = Input.mousePosition;
        float dx = (touch.x - zone.x - zone.width / 2) / (zone.width / 2);
        float dy = (touch.y - zone.y - zone.height / 2) / (zone.height / 2);
        if (Input.GetMouseButtonDown(0) && System.Math.Abs(dx) <= 1 && System.Math.Abs(dy) <= 1) _followed = true;
        if (Input.touchCount == 0) _followed = false;
        position = _followed ? new Vector2(System.Math.Clamp(dx, -1, 1), System.Math.Clamp(dy, -1, 1)) : new Vector2(0, 0);
    }
}
