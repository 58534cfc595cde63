// Placeholder art: the options screen, blank, no pictures; only the children OptionsScreen and OptionsWidget look up.
using System;

public class OPTIONS_SCREEN : FlashAnimation
{
	public OPTIONS_SCREEN()
	{
		totalFrames = 20;
		// Children 0 to 2 are labels and a frame: the screen hides getChildAt(2).
		Placeholder.Text(this, "AUTO_1", 120, 100, 170, 30);
		Placeholder.Text(this, "AUTO_2", 700, 100, 200, 30);
		Placeholder.Clip(this, "networkFrame", 690, 30, 240, 70);
		// The screen moves the language row by (180, 45) and puts optionsMc at x 330.
		Placeholder.Clip(this, "prevLanguage", 120, 135, 60, 50);
		Placeholder.Text(this, "languageTxt", 190, 135, 220, 50);
		Placeholder.Clip(this, "nextLanguage", 420, 135, 60, 50);
		MovieClip options = Placeholder.Clip(this, "optionsMc", 330, 200, 420, 190);
		Placeholder.Clip(options, "prevQuality", 0, 0, 60, 50);
		Placeholder.Text(options, "qualityTxt", 70, 0, 160, 50);
		Placeholder.Clip(options, "nextQuality", 240, 0, 60, 50);
		Placeholder.Clip(options, "calibrateBtn", 310, 0, 110, 50);
		Placeholder.Clip(options, "prevSfx", 0, 70, 60, 50);
		Placeholder.Text(options, "sfxTxt", 70, 70, 160, 50);
		Placeholder.Clip(options, "nextSfx", 240, 70, 60, 50);
		Placeholder.Clip(options, "prevMusic", 0, 140, 60, 50);
		Placeholder.Text(options, "musicTxt", 70, 140, 160, 50);
		Placeholder.Clip(options, "nextMusic", 240, 140, 60, 50);
		Placeholder.Add(this, new ButtonSelect(), "gcBtn", 700, 40, 100, 50, 2);
		Placeholder.Add(this, new ButtonSelect(), "ofBtn", 820, 40, 100, 50, 2);
		Placeholder.Clip(this, "eraseBtn", 400, 480, 160, 50);
		Placeholder.Clip(this, "mainMenuBtn", 40, 560, 180, 50);
		Placeholder.Clip(this, "cancelBtn", 780, 560, 140, 50);
	}
}
