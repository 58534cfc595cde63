// Placeholder art: the treasure, blank, no pictures.
using System;

public class FX_TREASURE : FlashAnimation
{
}
