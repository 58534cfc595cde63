using System;

/// <summary>
/// Final boss, last form, born where Boss3 died. It circles the view (BehaviorBoss4) firing walls
/// of five shots at the hero, and fans of ten shots below two thirds of its hp.
/// </summary>
[Serializable]
public class Boss4 : FinalBoss
{
	public override SK_Weapon CreateWeapon()
	{
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss4_1();
	}

	protected override SK_Weapon CreateWeapon2()
	{
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss4_2();
	}

	protected override int[] fastWaits
	{
		get { return new int[] { 20, 20 }; }
	}
}
