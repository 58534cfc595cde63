// Placeholder art: a life pick-up, blank, no pictures.
using System;

public class FX_HP : FlashAnimation
{
	public FX_HP()
	{
		totalFrames = 10;
	}
}
