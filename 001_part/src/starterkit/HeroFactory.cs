using System;

/// The hero classes HeroManager makes; the game pushes them (MetaActor.instanceType is their id).
[Serializable]
public class HeroFactory : ObjectFactory
{
	public HeroFactory()
	{
	}
}
