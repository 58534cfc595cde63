// Placeholder art: an explosion, blank, no pictures.
using System;

public class FX_EXPLOSION : FlashAnimation
{
	public FX_EXPLOSION()
	{
		totalFrames = 20;
	}
}
