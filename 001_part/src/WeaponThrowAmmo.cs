/*
 * Fires one clone of the current ammo template per shot, after the base heat and delay
 * bookkeeping.
 */
using System;

[System.Serializable] public class WeaponThrowAmmo : SK_Weapon 
{

	public WeaponThrowAmmo()
	{
		
	}

	override protected void ShootAmmo(MovieClip endOfGun)
	{
		base.ShootAmmo(endOfGun);
		context.ammoManager.CreateAmmo(metaWeapon.metaAmmo.clone() as MetaAmmo);
	}
}
