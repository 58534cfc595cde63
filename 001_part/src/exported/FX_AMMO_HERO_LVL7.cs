// Placeholder art: a hero shot, blank, no pictures.
using System;

public class FX_AMMO_HERO_LVL7 : FlashAnimation
{
	public FX_AMMO_HERO_LVL7()
	{
		totalFrames = 4;
	}
}
