using System;

/// What a behavior steers: where to move, where to aim, whether to shoot.
public interface IControllable
{
	Point handleMove { get; }
	Point handleAim { get; }
	bool handleShoot { get; set; }
}
