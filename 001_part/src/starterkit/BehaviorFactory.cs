using System;

/// The behavior classes BehaviorManager makes; the game pushes them (MetaBehavior.instanceType is their id).
[Serializable]
public class BehaviorFactory : ObjectFactory
{
	public BehaviorFactory()
	{
	}
}
