// Placeholder art: the achievements screen, blank, no pictures; only the children AchievementScreen and TrophySelectorView look up.
using System;

public class ACHIEVEMENTS_SCREEN : FlashAnimation
{
	public ACHIEVEMENTS_SCREEN()
	{
		totalFrames = 20;
		// 24 trophy buttons, 6 by 4; achUnlockMc frame 1 = unlocked, 2 = locked.
		for (int i = 0; i < 24; i++)
		{
			ButtonSelect ach = Placeholder.Add(this, new ButtonSelect(), "ach" + i, 40 + (i % 6) * 90, 100 + (i / 6) * 90, 80, 80, 2);
			Placeholder.Clip(ach, "achUnlockMc", 0, 0, 80, 80, 2);
		}
		Placeholder.Text(this, "achTitleTxt", 620, 100, 300, 40);
		Placeholder.Text(this, "achDescTxt", 620, 150, 300, 120);
		Placeholder.Text(this, "goldTxt", 620, 290, 300, 40);
		Placeholder.Add(this, new ButtonSelect(), "cancelBtn", 780, 560, 140, 50, 2);
	}
}
