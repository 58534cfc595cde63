// Placeholder art: the thunder flash over the game, blank, no pictures.
using System;

public class THUNDER_SCREEN : FlashAnimation
{
	public THUNDER_SCREEN()
	{
		width = 960;
		height = 640;
	}
}
