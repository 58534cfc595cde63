// Placeholder art: the wake behind a boat, blank, no pictures.
using System;

public class FX_WATER2 : FlashAnimation
{
	public FX_WATER2()
	{
		// BoatView loops it from frame 29 on.
		totalFrames = 40;
	}
}
