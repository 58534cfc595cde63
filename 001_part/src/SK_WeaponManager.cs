using System;

[System.Serializable] public class SK_WeaponManager : WeaponManager 
{
	public SK_WeaponManager(Game context, WeaponFactory objFactory) : base(context, objFactory)
	{
	}

	/// <summary>
	/// Player wall weapon; it returns the meta only, unlike the enemy presets, which build the
	/// weapon.
	/// </summary>
	virtual public MetaMKWeapon CreateMetaWeapon1()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();

		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		metaSg.waitBetweenShot = 5;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 1;
		// With one ball and zero distance the wall puts its single shot right on the muzzle.
		metaSg.totalDistance = 0;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMO1, null, -1, null);
		metaSg.metaAmmo.dmg = 1;
		
		return metaSg;
	}

	virtual public SK_Weapon CreateWeaponEnemy()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		// A random 120 to 150 so that enemies do not fire in step.
		metaSg.waitBetweenShot = 120+Math.random()*30;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 1;
		metaSg.totalDistance = 0;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponEnemy4()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaSg.waitBetweenShot = 150+Math.random()*30;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 3;
		metaSg.totalAngle = 60;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponEnemy5()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaSg.waitBetweenShot = 45;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 5;
		metaSg.totalAngle = 140;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss1()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaSg.waitBetweenShot = 60;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 3;
		metaSg.totalAngle = 60;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss2()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaSg.waitBetweenShot = 60;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 4;
		// With 4 balls this gives 270, so the spread step of 270/3 = 90 degrees closes the circle
		// without putting two shots on the same angle.
		metaSg.totalAngle = 360-360/metaSg.nombreBall;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss3_1()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		metaSg.waitBetweenShot = 60;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 3;
		// Three shots spaced 50/3 apart across the line, starting 25 to one side of the muzzle.
		metaSg.totalDistance = 50;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss3_2()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaSg.waitBetweenShot = 45;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 7;
		metaSg.totalAngle = 180;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}
	
	virtual public SK_Weapon CreateWeaponBoss4_1()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponWall();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_WALL;
		metaSg.waitBetweenShot = 30;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 5;
		metaSg.totalDistance = 100;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);	
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

	virtual public SK_Weapon CreateWeaponBoss4_2()
	{
		var metaSg = SK_MetaManager.gettypedInstance().CreateMetaMKWeaponSpread();
		
		metaSg.instanceType = SK_WeaponFactory.ID_META_MK_WEAPON_SPREAD;
		metaSg.waitBetweenShot = 30;
		metaSg.waitTime = 0;
		metaSg.nombreBall = 10;
		// Ten shots over 210 degrees, about 23.3 degrees apart.
		metaSg.totalAngle = 210;
		metaSg.metaAmmo = SK_MetaManager.gettypedInstance().CreateMetaSKAmmo(MK_AmmoFactory.ID_SHOCKWAVE, SK_AnimationFactory.ID_FX_AMMOENEMY, null, -1, null);
		metaSg.metaAmmo.dmg = 1;
		
		return CreateWeapon(metaSg) as SK_Weapon;
	}

}
