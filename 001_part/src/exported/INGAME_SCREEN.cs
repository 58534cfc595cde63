// Placeholder art: the in-game bars and shop button, blank, no pictures; only the children IngameScreen and its views look up.
using System;

public class INGAME_SCREEN : FlashAnimation
{
	public INGAME_SCREEN()
	{
		// The screen moves these by the side offsets (64 on the 960x640 screen) and the fixed shifts in IngameScreen.Init.
		MovieClip lifeBar = Placeholder.Clip(this, "lifeBar", 164, 20, 270, 32);
		for (int i = 0; i < 5; i++)
			Placeholder.Clip(lifeBar, "life" + i, i * 40, 0, 32, 32);
		Placeholder.Text(lifeBar, "lifeTxt", 210, 0, 60, 32);
		Placeholder.Text(this, "cashTxt", 300, 20, 200, 32);
		Placeholder.Text(this, "AUTO_0", 520, 16, 70, 24);
		MovieClip timeBar = Placeholder.Clip(this, "timeBar", 600, 20, 164, 16);
		Placeholder.Clip(timeBar, "bar", 0, 0, 160, 16);
		Placeholder.Clip(timeBar, "barEdge", 160, 0, 4, 16);
		MovieClip bossBar = Placeholder.Clip(this, "bossBar", 300, 440, 304, 16);
		Placeholder.Clip(bossBar, "bar", 0, 0, 300, 16);
		Placeholder.Clip(bossBar, "barEdge", 300, 0, 4, 16);
		MovieClip treasureX = Placeholder.Clip(this, "treasureX", 0, 0, 40, 40);
		Placeholder.Clip(treasureX, "backX", -20, -20, 40, 40);
		Placeholder.Clip(this, "newStock", 740, 420, 64, 20);
		Placeholder.Clip(this, "shopBtn", 740, 440, 64, 64);
	}
}
