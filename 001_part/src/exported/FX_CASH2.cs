// Placeholder art: a coin, blank, no pictures.
using System;

public class FX_CASH2 : FlashAnimation
{
	public FX_CASH2()
	{
		totalFrames = 10;
	}
}
