/*
 * Registers the four multi-ammo weapon classes with the base factory and keeps the ids
 * PushClassLink returns in static fields, which SK_WeaponManager copies into instanceType.
 */
using System;

[System.Serializable] public class SK_WeaponFactory : WeaponFactory 
{
	//Bullet
	[System.NonSerialized] public static int ID_META_MK_WEAPON_THROW;
	[System.NonSerialized] public static int ID_META_MK_WEAPON_SPREAD;
	[System.NonSerialized] public static int ID_META_MK_WEAPON_CIRCLE;
	[System.NonSerialized] public static int ID_META_MK_WEAPON_WALL;

	public SK_WeaponFactory()
	{
		ID_META_MK_WEAPON_THROW = PushClassLink(typeof(WeaponThrowAmmo));
		ID_META_MK_WEAPON_SPREAD = PushClassLink(typeof(WeaponSpreadAmmo));
		ID_META_MK_WEAPON_CIRCLE = PushClassLink(typeof(WeaponCircleAmmo));
		ID_META_MK_WEAPON_WALL = PushClassLink(typeof(WeaponWallAmmo));
	}
}
