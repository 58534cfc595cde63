// Placeholder art: the level select screen, blank, no pictures. The start button's second child holds its label.
using System;

public class LEVELSELECT_SCREEN : FlashAnimation
{
	public LEVELSELECT_SCREEN()
	{
		totalFrames = 20;
		Placeholder.Text(this, "AUTO_0", 300, 100, 360, 40);
		Placeholder.Text(this, "AUTO_1", 300, 160, 360, 40);
		MovieClip start = Placeholder.Clip(this, "startBtn", 380, 400, 200, 60);
		Placeholder.Clip(start, "background", 0, 0, 200, 60);
		MovieClip label = Placeholder.Clip(start, "label", 10, 10, 180, 40);
		Placeholder.Text(label, "startTxt", 0, 0, 180, 40);
	}
}
