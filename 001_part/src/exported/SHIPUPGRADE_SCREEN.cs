// Placeholder art: the ship upgraded screen, blank, no pictures.
using System;

public class SHIPUPGRADE_SCREEN : FlashAnimation
{
	public SHIPUPGRADE_SCREEN()
	{
		totalFrames = 20;
		// One frame per ship level.
		Placeholder.Clip(this, "shipIcon", 380, 200, 200, 150, 7);
		Placeholder.Clip(this, "ok", 400, 540, 160, 50);
	}
}
