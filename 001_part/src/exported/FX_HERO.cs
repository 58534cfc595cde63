// Placeholder art: the hero's boat, blank, no pictures.
using System;

public class FX_HERO : FlashAnimation
{
	public FX_HERO()
	{
		// boat: one frame per ship level.
		Placeholder.Clip(this, "boat", -60, -30, 120, 60, 7);
	}
}
