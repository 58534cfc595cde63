using System;

/// Makes and destroys the behaviors the actors steer with.
[Serializable]
public class BehaviorManager : FactoryManager
{
	public BehaviorManager(Game context, BehaviorFactory behaviorFactory) : base(context, behaviorFactory)
	{
	}

	/// A behavior of the class metaBehavior.instanceType, made from metaBehavior.
	public virtual Behavior CreateBehavior(MetaBehavior metaBehavior)
	{
		return CreateFactoryObject(metaBehavior.instanceType, metaBehavior) as Behavior;
	}

	public virtual void DestroyBehavior(Behavior behavior)
	{
		DestroyFactoryObject(behavior);
	}
}
