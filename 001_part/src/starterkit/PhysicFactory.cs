/*
 * Registers CircleCollision under a factory id that PhysicManager.CreateCircleCollision reads from
 * the static field.
 */
using System;

/// The physic objects PhysicManager makes.
[Serializable]
public class PhysicFactory : ObjectFactory
{
	[NonSerialized]
	public static int ID_CIRCLE_COLLISION;

	protected override void AddGameClass()
	{
		base.AddGameClass();
		// ObjectFactory's constructor runs this, so the id is set as soon as a factory exists.
		ID_CIRCLE_COLLISION = PushClassLink(typeof(CircleCollision));
	}
}
