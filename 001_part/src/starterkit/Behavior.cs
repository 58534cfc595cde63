using System;

/// Steers an actor: Control is called by the actor each frame and sets its handles. This base,
/// the behavior of an actor that has none, stops it and holds its fire.
[Serializable]
public class Behavior : FactoryObject
{
	public Behavior()
	{
	}

	public virtual void Control(Game context, IControllable actor)
	{
		actor.handleMove.x = 0;
		actor.handleMove.y = 0;
		actor.handleShoot = false;
	}

	public virtual MetaBehavior metaBehavior
	{
		get { return metaInfo as MetaBehavior; }
	}
}
