// Placeholder art: a trail mark behind the boat, blank, no pictures.
using System;

public class FX_POINTILLE : FlashAnimation
{
}
