// Placeholder art: the target cursor, blank, no pictures.
using System;

public class FX_CURSEUR : FlashAnimation
{
	public FX_CURSEUR()
	{
		totalFrames = 10;
	}
}
