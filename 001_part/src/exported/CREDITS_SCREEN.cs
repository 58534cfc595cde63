// Placeholder art: the credits screen, blank, no pictures.
using System;

public class CREDITS_SCREEN : FlashAnimation
{
	public CREDITS_SCREEN()
	{
		totalFrames = 20;
		// The roll scrolls up from y 320 until it is out of sight.
		MovieClip roll = Placeholder.Clip(this, "creditroll", 180, 320, 600, 800);
		Placeholder.Text(roll, "creditsTxt", 0, 0, 600, 800);
		Placeholder.Clip(this, "back", 780, 560, 140, 50);
		MovieClip follow = Placeholder.Clip(this, "followCredits", 40, 560, 200, 60);
		Placeholder.Add(follow, new Button(), "eldemex", 0, 0, 60, 60, 1);
		Placeholder.Add(follow, new Button(), "twitter", 70, 0, 60, 60, 1);
		Placeholder.Add(follow, new Button(), "facebook", 140, 0, 60, 60, 1);
	}
}
