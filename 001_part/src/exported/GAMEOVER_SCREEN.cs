// Placeholder art: the game over screen, blank, no pictures; only the children GameOverScreen, RankView, TotalGoldAnimView and StoryProgressView look up.
using System;

public class GAMEOVER_SCREEN : FlashAnimation
{
	public GAMEOVER_SCREEN()
	{
		// Idles on frame 30.
		totalFrames = 40;
		Placeholder.Text(this, "highscoreTxt", 100, 60, 400, 40);
		Placeholder.Text(this, "scoreTxt", 100, 110, 400, 40);
		Placeholder.Text(this, "lvlTxt", 100, 160, 400, 40);
		Placeholder.Text(this, "rankTxt", 100, 210, 400, 40);
		// Inside lvlBar, bar fills the full 400-pixel width and barEdge sits just past its right
		// end at x 400.
		MovieClip lvlBar = Placeholder.Clip(this, "lvlBar", 100, 270, 400, 20);
		Placeholder.Clip(lvlBar, "bar", 0, 0, 400, 20);
		Placeholder.Clip(lvlBar, "barEdge", 400, 0, 6, 20);
		Placeholder.Text(this, "lvlProgressTxt", 100, 300, 400, 30);
		Placeholder.Clip(this, "newHighScore", 560, 60, 200, 40);
		// coinAnim gets 10 frames and its allCoins child 3; a Clip call without a count gives one
		// frame.
		MovieClip coinAnim = Placeholder.Clip(this, "coinAnim", 600, 120, 100, 100, 10);
		Placeholder.Clip(coinAnim, "allCoins", 0, 0, 100, 100, 3);
		// bonusTxt sits two levels down, in bonusMc within bonusAnim, all 360 by 40 from the same
		// corner.
		MovieClip bonusAnim = Placeholder.Clip(this, "bonusAnim", 560, 240, 360, 40, 10);
		MovieClip bonusMc = Placeholder.Clip(bonusAnim, "bonusMc", 0, 0, 360, 40);
		Placeholder.Text(bonusMc, "bonusTxt", 0, 0, 360, 40);
		Placeholder.Text(this, "AUTO_5", 560, 300, 160, 40);
		Placeholder.Text(this, "goldTotalTxt", 720, 300, 200, 40);
		// In progressMc, boat starts at the left edge and progressTxt fills the last 80 of its 500
		// pixels.
		MovieClip progress = Placeholder.Clip(this, "progressMc", 100, 380, 500, 40);
		Placeholder.Clip(progress, "boat", 0, 0, 40, 30);
		Placeholder.Text(progress, "progressTxt", 420, 0, 80, 30);
		Placeholder.Clip(this, "networkIcon", 860, 20, 60, 60);
		Placeholder.Clip(this, "reviewPromo", 560, 420, 360, 40);
		Placeholder.Clip(this, "submitfacebookBtn", 580, 480, 160, 50);
		// Five 160 by 50 buttons in a row at y 560, spaced 180 pixels apart from x 40.
		Placeholder.Clip(this, "menuBtn", 40, 560, 160, 50);
		Placeholder.Clip(this, "highscoreBtn", 220, 560, 160, 50);
		Placeholder.Clip(this, "storeBtn", 400, 560, 160, 50);
		Placeholder.Clip(this, "reviewBtn", 580, 560, 160, 50);
		Placeholder.Clip(this, "retryBtn", 760, 560, 160, 50);
	}
}
