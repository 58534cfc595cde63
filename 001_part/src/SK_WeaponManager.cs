/*
 * Builds weapon configurations for the player shot and for enemy and boss patterns. Each method
 * takes a fresh wall or spread meta from SK_MetaManager and sets instanceType to the matching
 * SK_WeaponFactory id. It also sets the shot delay, the ammo count, the width or arc, and a
 * shockwave ammo template dealing 1 damage. All methods but CreateMetaWeapon1 pass the meta to the
 * base CreateWeapon and return the result as SK_Weapon, or null if it is not one. waitTime 0 lets
 * each new weapon fire on its first Shoot call.
 */
using System;

[System.Serializable] public class SK_WeaponManager : WeaponManager 
{
	public SK_WeaponManager(Game context, WeaponFactory objFactory) : base(context, objFactory)
	{
	}

	/// <summary>
	/// Returns only the configuration, not a weapon. One ammo with totalDistance 0 spawns a single
	/// shot at the muzzle, using the player ammo effect instead of the enemy one.
	/// </summary>
	virtual public MetaMKWeapon CreateMetaWeapon1()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();

		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		metaWeapon.waitBetweenShot = 5;
		metaWeapon.waitTime = 0;
		metaWeapon.nombreBall = 1;
		metaWeapon.totalDistance = 0;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMO1, null, -1, null);
		metaWeapon.metaAmmo.dmg = 1;
		
		return metaWeapon;
	}

	virtual public SK_Weapon CreateWeaponEnemy()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		// The delay falls between 120 and 150 waitTime units, assuming Math.random yields 0 to 1,
		// so enemies built together fire out of step.
		metaWeapon.waitBetweenShot = 120+Math.random()*30;
		metaWeapon.waitTime = 0;
		metaWeapon.nombreBall = 1;
		metaWeapon.totalDistance = 0;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponEnemy4()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaWeapon.waitBetweenShot = 150+Math.random()*30;
		metaWeapon.waitTime = 0;
		// Three ammo over a 60 arc: the spread step is 60/(3-1)=30, giving -30, 0 and +30 around
		// the aim.
		metaWeapon.nombreBall = 3;
		metaWeapon.totalAngle = 60;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponEnemy5()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaWeapon.waitBetweenShot = 45;
		metaWeapon.waitTime = 0;
		// Five ammo over 140 gives a step of 35.
		metaWeapon.nombreBall = 5;
		metaWeapon.totalAngle = 140;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss1()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaWeapon.waitBetweenShot = 60;
		metaWeapon.waitTime = 0;
		metaWeapon.nombreBall = 3;
		metaWeapon.totalAngle = 60;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss2()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaWeapon.waitBetweenShot = 60;
		metaWeapon.waitTime = 0;
		metaWeapon.nombreBall = 4;
		// Spread puts the first and last ammo on the arc edges. So 360-360/4=270 with a step of
		// 270/3=90 gives four evenly spaced shots all round, and the 0 and 360 shots do not
		// overlap.
		metaWeapon.totalAngle = 360-360/metaWeapon.nombreBall;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss3_1()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		metaWeapon.waitBetweenShot = 60;
		metaWeapon.waitTime = 0;
		// A wall of three over 50 units: spacing 50/3, about 16.7, starting 25 to one side of the
		// muzzle.
		metaWeapon.nombreBall = 3;
		metaWeapon.totalDistance = 50;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss3_2()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaWeapon.waitBetweenShot = 45;
		metaWeapon.waitTime = 0;
		// Seven ammo over 180 gives a step of 30.
		metaWeapon.nombreBall = 7;
		metaWeapon.totalAngle = 180;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}
	
	virtual public SK_Weapon CreateWeaponBoss4_1()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		metaWeapon.waitBetweenShot = 30;
		metaWeapon.waitTime = 0;
		metaWeapon.nombreBall = 5;
		// Five ammo in a 100-wide wall: spacing 20, at offsets -50, -30, -10, 10 and 30.
		metaWeapon.totalDistance = 100;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss4_2()
	{
		var metaWeapon = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaWeapon.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaWeapon.waitBetweenShot = 30;
		metaWeapon.waitTime = 0;
		// Ten ammo over 210 gives a step of 210/9, about 23.3.
		metaWeapon.nombreBall = 10;
		metaWeapon.totalAngle = 210;
		metaWeapon.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);
		metaWeapon.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaWeapon) as SK_Weapon;
	}

}
