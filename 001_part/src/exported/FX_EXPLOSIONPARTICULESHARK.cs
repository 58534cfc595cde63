// Placeholder art: an explosion piece, blank, no pictures.
using System;

public class FX_EXPLOSIONPARTICULESHARK : FlashAnimation
{
	public FX_EXPLOSIONPARTICULESHARK()
	{
		totalFrames = 10;
	}
}
