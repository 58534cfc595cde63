using System;

/// Makes and destroys the weapons. The weapon presets (CreateMetaWeapon1, CreateWeaponEnemy ...,
/// CreateWeaponBoss4_2) are the game's (SK_WeaponManager): this base has none.
[Serializable]
public class WeaponManager : FactoryManager
{
	public WeaponManager(Game context, WeaponFactory weaponFactory) : base(context, weaponFactory)
	{
	}

	/// A weapon of the class metaWeapon.instanceType, made from metaWeapon (the weapon keeps its
	/// state there).
	public virtual Weapon CreateWeapon(MetaWeapon metaWeapon)
	{
		return CreateFactoryObject(metaWeapon.instanceType, metaWeapon) as Weapon;
	}

	public virtual void DestroyWeapon(Weapon weapon)
	{
		DestroyFactoryObject(weapon);
	}
}
