// Placeholder art: the rank up screen, blank, no pictures.
using System;

public class RANKUP_SCREEN : FlashAnimation
{
	public RANKUP_SCREEN()
	{
		// Idles on frame 25.
		totalFrames = 35;
		// Stepped one frame a frame from frame 2; frame 20 fires the flash.
		MovieClip rankAnim = Placeholder.Clip(this, "rankAnim", 280, 150, 400, 100, 40);
		MovieClip mc = Placeholder.Clip(rankAnim, "rankeAnimMc", 0, 0, 400, 100);
		Placeholder.Text(mc, "rankTxt", 0, 0, 400, 50);
		Placeholder.Text(mc, "startingGoldTxt", 0, 60, 400, 40);
		Placeholder.Clip(this, "ok", 400, 540, 160, 50);
	}
}
