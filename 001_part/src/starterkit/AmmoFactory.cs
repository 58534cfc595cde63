using System;

/// The shot classes AmmoManager makes; the game pushes them (MetaAmmo.instanceType is their id).
[Serializable]
public class AmmoFactory : ObjectFactory
{
	public AmmoFactory()
	{
	}
}
