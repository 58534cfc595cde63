// Placeholder art: the controls help screen, blank, no pictures.
using System;

public class CONTROLS_SCREEN : FlashAnimation
{
	public CONTROLS_SCREEN()
	{
		totalFrames = 20;
		Placeholder.Clip(this, "ok", 400, 540, 160, 50);
	}
}
