// Placeholder art: a boss helper, blank, no pictures.
using System;

public class FX_BOSS2_ENEMY1 : FlashAnimation
{
	public FX_BOSS2_ENEMY1()
	{
		totalFrames = 4;
	}
}
