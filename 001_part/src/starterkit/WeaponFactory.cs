using System;

/// The weapon classes WeaponManager makes; the game pushes them (MetaWeapon.instanceType is their id).
[Serializable]
public class WeaponFactory : ObjectFactory
{
	public WeaponFactory()
	{
	}
}
