// Placeholder art: the boss warning, blank, no pictures.
using System;

public class LEVELUP_SCREEN : FlashAnimation
{
	public LEVELUP_SCREEN()
	{
		// Plays once; both children follow its frame.
		totalFrames = 120;
		Placeholder.Clip(this, "warning", 280, 250, 400, 100, 120);
		Placeholder.Clip(this, "finalBoss", 280, 250, 400, 100, 120);
	}
}
