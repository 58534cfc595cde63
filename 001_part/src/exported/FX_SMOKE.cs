// Placeholder art: smoke, blank, no pictures.
using System;

public class FX_SMOKE : FlashAnimation
{
	public FX_SMOKE()
	{
		totalFrames = 15;
	}
}
