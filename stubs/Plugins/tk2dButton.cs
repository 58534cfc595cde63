// Stand-in for 2D Toolkit's tk2dButton: raises ButtonPressedEvent when pressed; SimulatePress() presses it.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public delegate void ButtonHandlerDelegate(tk2dButton source);

    public event ButtonHandlerDelegate ButtonPressedEvent;

    public void SimulatePress()
    {
        if (ButtonPressedEvent != null) ButtonPressedEvent(this);
    }
}
