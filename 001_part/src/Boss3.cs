using System;

/// <summary>
/// Final boss, first form. It sweeps along the top of the view (BehaviorBoss3) firing walls of
/// three shots at the hero, and fans of seven shots below two thirds of its hp. Its death brings
/// Boss4 (LevelEvent1.onBossDead).
/// </summary>
[Serializable]
public class Boss3 : FinalBoss
{
	public override SK_Weapon CreateWeapon()
	{
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss3_1();
	}
}
