// Placeholder art: the game completed screen, blank, no pictures.
using System;

public class GAMECOMPLETED_SCREEN : FlashAnimation
{
	public GAMECOMPLETED_SCREEN()
	{
		// Idles on frame 180, closes from frame 200.
		totalFrames = 210;
		Placeholder.Clip(this, "ok", 400, 540, 160, 50);
	}
}
