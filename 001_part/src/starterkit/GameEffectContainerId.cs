using System;

/// Where a game effect is drawn in its layer: below or above the actors.
public class GameEffectContainerId
{
	public const int BELOW = 0;
	public const int ABOVE = 1;
}
