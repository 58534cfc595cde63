// Placeholder art: the message box, blank, no pictures.
using System;

public class QUESTIONBOX_SCREEN : FlashAnimation
{
	public QUESTIONBOX_SCREEN()
	{
		totalFrames = 20;
		Placeholder.Text(this, "desc", 180, 180, 600, 200);
		Placeholder.Add(this, new Button(), "yes", 220, 420, 160, 50, 1);
		Placeholder.Add(this, new Button(), "ok", 400, 420, 160, 50, 1);
		Placeholder.Add(this, new Button(), "no", 580, 420, 160, 50, 1);
	}
}
