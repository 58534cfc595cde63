// Placeholder art: an explosion piece, blank, no pictures.
using System;

public class FX_EXPLOSIONPARTICULE : FlashAnimation
{
	public FX_EXPLOSIONPARTICULE()
	{
		totalFrames = 10;
	}
}
