// Placeholder art: a shot, blank, no pictures.
using System;

public class FX_AMMO3 : FlashAnimation
{
	public FX_AMMO3()
	{
		totalFrames = 4;
	}
}
