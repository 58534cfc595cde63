// Placeholder art: a boss helper, blank, no pictures.
using System;

public class FX_BOSS2_ENEMY2 : FlashAnimation
{
	public FX_BOSS2_ENEMY2()
	{
		totalFrames = 4;
	}
}
