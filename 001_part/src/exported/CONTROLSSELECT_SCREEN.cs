// Placeholder art: the controls choice screen, blank, no pictures.
using System;

public class CONTROLSSELECT_SCREEN : FlashAnimation
{
	public CONTROLSSELECT_SCREEN()
	{
		totalFrames = 20;
		// The three choices are two-frame ButtonSelect children, each 200 by 100, 260 pixels apart
		// along y 260; calibrate and ok below are one-frame clips.
		Placeholder.Add(this, new ButtonSelect(), "touch", 120, 260, 200, 100, 2);
		Placeholder.Add(this, new ButtonSelect(), "acc", 380, 260, 200, 100, 2);
		Placeholder.Add(this, new ButtonSelect(), "joystick", 640, 260, 200, 100, 2);
		Placeholder.Clip(this, "calibrate", 400, 420, 160, 50);
		Placeholder.Clip(this, "ok", 400, 540, 160, 50);
	}
}
