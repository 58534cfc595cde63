// Placeholder art: an enemy, blank, no pictures.
using System;

public class FX_ENEMY1 : FlashAnimation
{
	public FX_ENEMY1()
	{
		totalFrames = 4;
	}
}
