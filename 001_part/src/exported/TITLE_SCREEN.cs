// Placeholder art: the title screen, blank, no pictures; only the children TitleScreen looks up.
using System;

public class TITLE_SCREEN : FlashAnimation
{
	public TITLE_SCREEN()
	{
		totalFrames = 20;
		Placeholder.Clip(this, "eldemexPromo", 100, 20, 200, 80);
		Placeholder.Text(this, "AUTO_999", 100, 110, 200, 30);
		Placeholder.Clip(this, "chineseTitleMc", 330, 40, 300, 100);
		Placeholder.Clip(this, "startBtn", 380, 300, 200, 60);
		Placeholder.Clip(this, "optionsBtn", 380, 380, 200, 60);
		Placeholder.Clip(this, "achievementsBtn", 380, 460, 200, 60);
		Placeholder.Clip(this, "creditsBtn", 380, 540, 200, 60);
		// The screen moves these by the side offsets (64 on the 960x640 screen): erase right, the others left.
		Placeholder.Clip(this, "eraseBtn", 740, 560, 140, 50);
		Placeholder.Clip(this, "moreGamesBtn", 100, 560, 140, 50);
		Placeholder.Clip(this, "giftizBtn", 100, 480, 140, 50);
		MovieClip follow = Placeholder.Clip(this, "followTitle", 700, 20, 200, 60);
		Placeholder.Add(follow, new Button(), "eldemex", 0, 0, 60, 60, 1);
		Placeholder.Add(follow, new Button(), "twitter", 70, 0, 60, 60, 1);
		Placeholder.Add(follow, new Button(), "facebook", 140, 0, 60, 60, 1);
	}
}
