/*
 * Registers this game's enemy and boss classes with the base enemy factory and keeps the resulting
 * IDs in public static fields, which SK_EnemyManager passes as instance types. Registration
 * happens in AddGameClass, not in the constructor, so the IDs read 0 until that override has run.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class SK_EnemyFactory : EnemyFactory
{
	/// <summary>
	/// Replaced by each constructed factory and returned by instance.
	/// </summary>
	private static SK_EnemyFactory _instance;

	public static int ID_BOSS2_ENEMY1;

	public static int ID_BOSS2_ENEMY2;

	public static int ID_ENEMY1;

	public static int ID_ENEMY2;

	public static int ID_ENEMY3;

	public static int ID_ENEMY4;

	public static int ID_ENEMY5;

	public static int ID_BOSS1;

	public static int ID_BOSS2;

	public static int ID_BOSS3;

	public static int ID_BOSS4;

	public static int ID_ENEMY_TREASURE;

    public SK_EnemyFactory()
    {
        if(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_instance, null)) new Error("instance already created");
        _instance = this;
    }

    protected override void AddGameClass()
    {
        // Base registrations run first, so these types are linked after the base factory's own
        // classes.
        base.AddGameClass();
        ID_BOSS2_ENEMY1 = PushClassLink(typeof(Boss2Enemy1));
        ID_BOSS2_ENEMY2 = PushClassLink(typeof(Boss2Enemy2));
        ID_ENEMY1 = PushClassLink(typeof(Enemy1));
        ID_ENEMY2 = PushClassLink(typeof(Enemy2));
        ID_ENEMY3 = PushClassLink(typeof(Enemy3));
        ID_ENEMY4 = PushClassLink(typeof(Enemy4));
        ID_ENEMY5 = PushClassLink(typeof(Enemy5));
        ID_BOSS1 = PushClassLink(typeof(Boss1));
        ID_BOSS2 = PushClassLink(typeof(Boss2));
        ID_BOSS3 = PushClassLink(typeof(Boss3));
        ID_BOSS4 = PushClassLink(typeof(Boss4));
        // EnemyTreasure is registered last, after the four bosses.
        ID_ENEMY_TREASURE = PushClassLink(typeof(EnemyTreasure));
    }

    public static SK_EnemyFactory instance
    {
        get
        {
            return _instance; 
        }
    }
}
