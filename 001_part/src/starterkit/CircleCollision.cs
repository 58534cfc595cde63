using System;

/// The collision circle of an actor, made and destroyed by PhysicManager; the actor moves it and
/// registers it with its layer under its team.
[Serializable]
public class CircleCollision : Circle
{
	public CircleCollision()
	{
	}

	public override void Destroy()
	{
		owner = null;
		base.Destroy();
	}
}
