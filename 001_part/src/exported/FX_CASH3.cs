// Placeholder art: a coin, blank, no pictures.
using System;

public class FX_CASH3 : FlashAnimation
{
	public FX_CASH3()
	{
		totalFrames = 10;
	}
}
