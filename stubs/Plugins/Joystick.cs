// Stand-in for Unity's on-screen Joystick script (mobile standard assets): its touch zone and its
// position (-1..1 on each axis), which stays at rest because no finger drags it here.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Rect touchZone;
    public Vector2 position;
}
