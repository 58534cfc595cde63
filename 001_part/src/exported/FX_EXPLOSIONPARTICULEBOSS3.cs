// Placeholder art: an explosion piece, blank, no pictures.
using System;

public class FX_EXPLOSIONPARTICULEBOSS3 : FlashAnimation
{
	public FX_EXPLOSIONPARTICULEBOSS3()
	{
		totalFrames = 10;
	}
}
