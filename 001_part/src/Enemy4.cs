using System;

/// <summary>
/// Heavy gunboat that chases the hero (BehaviorEnemy3) and fires a fan of three shots at it.
/// </summary>
[Serializable]
public class Enemy4 : Enemy3
{
	public override SK_Weapon CreateWeapon()
	{
		return (context.weaponManager as SK_WeaponManager).CreateWeaponEnemy4();
	}

	protected override int boatFrame
	{
		get { return 2; }
	}
}
