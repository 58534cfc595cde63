// Placeholder art: an enemy boat (also the bosses'), blank, no pictures.
using System;

public class FX_ENEMY3 : FlashAnimation
{
	public FX_ENEMY3()
	{
		totalFrames = 4;
		// boat: frames 1 to 3 are the boat kinds.
		Placeholder.Clip(this, "boat", -60, -30, 120, 60, 3);
	}
}
