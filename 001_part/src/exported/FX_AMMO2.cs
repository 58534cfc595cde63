// Placeholder art: a hero shot, blank, no pictures.
using System;

public class FX_AMMO2 : FlashAnimation
{
	public FX_AMMO2()
	{
		totalFrames = 4;
	}
}
