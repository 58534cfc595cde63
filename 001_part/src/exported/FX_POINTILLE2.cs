// Placeholder art: a trail mark, blank, no pictures.
using System;

public class FX_POINTILLE2 : FlashAnimation
{
}
