using System;

/// The enemy classes EnemyManager makes; the game pushes them (MetaActor.instanceType is their id).
[Serializable]
public class EnemyFactory : ObjectFactory
{
	public EnemyFactory()
	{
	}
}
