// Placeholder art: an enemy, blank, no pictures.
using System;

public class FX_ENEMY2 : FlashAnimation
{
	public FX_ENEMY2()
	{
		totalFrames = 4;
	}
}
