// Placeholder art: a coin, blank, no pictures.
using System;

public class FX_CASH : FlashAnimation
{
	public FX_CASH()
	{
		totalFrames = 10;
	}
}
