// Placeholder art: an enemy shot, blank, no pictures.
using System;

public class FX_AMMOENEMY : FlashAnimation
{
	public FX_AMMOENEMY()
	{
		totalFrames = 4;
	}
}
