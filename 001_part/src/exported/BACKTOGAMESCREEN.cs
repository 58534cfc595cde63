// Placeholder art: the countdown back to the game, blank, no pictures.
using System;

public class BACKTOGAMESCREEN : FlashAnimation
{
	public BACKTOGAMESCREEN()
	{
		// Plays once; the countdown ticks at frames 30 and 60.
		totalFrames = 90;
	}
}
