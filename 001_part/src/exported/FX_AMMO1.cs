// Placeholder art: a hero shot, blank, no pictures.
using System;

public class FX_AMMO1 : FlashAnimation
{
	public FX_AMMO1()
	{
		totalFrames = 4;
	}
}
