// Placeholder art: the level's background, blank, no pictures.
using System;

public class LEVELDUMMY : FlashAnimation
{
}
