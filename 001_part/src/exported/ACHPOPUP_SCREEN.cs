// Placeholder art: the achievement popup, blank, no pictures. Its frame count sets how long it stays.
using System;

public class ACHPOPUP_SCREEN : FlashAnimation
{
	public ACHPOPUP_SCREEN()
	{
		// Idles from frame 10 and closes itself 3 frames before the end.
		totalFrames = 90;
		// The screen moves the popup by (-64, 100) on the 960x640 screen.
		Placeholder.Text(this, "achDesc", 344, 20, 400, 40);
		Placeholder.Text(this, "bonusTxt", 344, 65, 400, 30);
	}
}
