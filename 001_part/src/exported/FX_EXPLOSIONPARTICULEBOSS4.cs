// Placeholder art: an explosion piece, blank, no pictures.
using System;

public class FX_EXPLOSIONPARTICULEBOSS4 : FlashAnimation
{
	public FX_EXPLOSIONPARTICULEBOSS4()
	{
		totalFrames = 10;
	}
}
