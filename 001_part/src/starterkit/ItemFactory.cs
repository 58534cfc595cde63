using System;

/// The item (pickup) classes ItemManager makes; the game pushes them (MetaActor.instanceType is their id).
[Serializable]
public class ItemFactory : ObjectFactory
{
	public ItemFactory()
	{
	}
}
