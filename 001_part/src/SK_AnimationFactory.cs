/*
 * A registry that links effect, screen and level animation classes to integer IDs by calling
 * PushClassLink once per type in its constructor and storing each result in a public static field.
 * Other classes read these fields as animation IDs, for example Enemy5 and EnemyTreasure in their
 * animId getters. The fields hold 0 until a factory has been constructed, so construction has to
 * come before any read. The instance property returns the most recently constructed factory.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class SK_AnimationFactory : AnimationFactory
{
	/// <summary>
	/// Overwritten by each constructor call and returned by the instance property.
	/// </summary>
	private static SK_AnimationFactory _instance;

	/// <summary>
	/// Holds whatever PushClassLink returned for FX_HERO. Like the other assigned ID fields it is
	/// static, so building a second factory replaces each assigned value.
	/// </summary>
	public static int ID_FX_HERO;

	public static int ID_FX_AMMO1;

	public static int ID_FX_AMMO2;

	public static int ID_FX_AMMO3;

	public static int ID_FX_AMMOENEMY;

	public static int ID_FX_AMMO_HERO_LVL2;

	public static int ID_FX_AMMO_HERO_LVL5;

	public static int ID_FX_AMMO_HERO_LVL6;

	public static int ID_FX_AMMO_HERO_LVL7;

	public static int ID_FX_AMMO_HERO_LVL8;

	public static int ID_FX_ENEMY1;

	public static int ID_FX_CASH;

	public static int ID_FX_CASH2;

	public static int ID_FX_CASH3;

	public static int ID_FX_BIGSHOCKWAVE;

	public static int ID_FX_EXPLOSIONPARTICULE;

	public static int ID_FX_EXPLOSIONPARTICULESHARK;

	public static int ID_FX_EXPLOSIONPARTICULEBOSS3;

	public static int ID_FX_EXPLOSIONPARTICULEBOSS4;

	public static int ID_FX_EXPLOSION;

	public static int ID_FX_WATER;

	public static int ID_FX_SMOKE;

	public static int ID_FX_BOSS2_ENEMY1;

	public static int ID_FX_BOSS2_ENEMY2;

	public static int ID_FX_PHILACTERE;

	public static int ID_FX_ENEMY2;

	/// <summary>
	/// Enemy5.animId returns this ID.
	/// </summary>
	public static int ID_FX_ENEMY3;

	public static int ID_FX_GRAFITI;

	public static int ID_FX_SINGLEWAVE;

	public static int ID_FX_POINTILLE;

	public static int ID_FX_POINTILLE2;

	/// <summary>
	/// EnemyTreasure.animId returns this ID, and EnemyTreasure also passes it to CreateFading when
	/// the treasure expires.
	/// </summary>
	public static int ID_FX_TREASURE;

	public static int ID_FX_HP;

	public static int ID_FX_CURSEUR;

	public static int ID_INGAME_SCREEN;

	public static int ID_LEVELUP_SCREEN;

	public static int ID_SHOP_SCREEN;

	public static int ID_SHOP2_SCREEN;

	public static int ID_SHOP_UPGRADE_SCREEN;

	public static int ID_TITLE_SCREEN;

	public static int ID_OPTIONS_SCREEN;

	public static int ID_ACHPOPUP_SCREEN;

	public static int ID_ACHIEVEMENTS_SCREEN;

	public static int ID_GAMEOVER_SCREEN;

	public static int ID_QUESTIONBOX_SCREEN;

	public static int ID_CREDITS_SCREEN;

	public static int ID_LOSTFOCUS_SCREEN;

	public static int ID_SHIPUPGRADE_SCREEN;

	public static int ID_THUNDER_SCREEN;

	public static int ID_GAMECOMPLETED_SCREEN;

	public static int ID_CONTROLS_SCREEN;

	public static int ID_CONTROLSSELECT_SCREEN;

	public static int ID_RANKUP_SCREEN;

	public static int ID_BACKTOGAMESCREEN;

	public static int ID_LEVELSELECT_SCREEN;

	public static int ID_LEVELDUMMY;

	public static int ID_FX_HERO2;

	public static int ID_BTN_BUY;

	public static int ID_BTN_CANCEL;

	public static int ID_BTN_ACHIEVEMENTS;

	public static int ID_BTN_BACKTOMENU;

	public static int ID_BTN_ERASEALL;

	public static int ID_BTN_MOREGAMES;

	public static int ID_BTN_OPTIONS;

	public static int ID_BTN_START;

	public static int ID_BTN_ACHICON;

	public static int ID_BTN_RETRY;

	public static int ID_BTN_SUBMIT;

	public static int ID_BTN_HIGHSCORE;

	public static int ID_BTN_NO;

	public static int ID_BTN_OK;

	public static int ID_BTN_SUBMITONSPONSOR;

	public static int ID_BTN_YES;

	public static int ID_BTN_LOGOSCREDITS;

	public static int ID_BTN_LOGOSGAMEOVER;

	public static int ID_BTN_LOGOSUPPERRIGHT;

	public static int ID_BTN_BZRICON;

	public static int ID_BTN_CREDITS;

	public static int ID_BTN_FACEBOOKICON;

	public static int ID_BTN_HOSTTHISGAME;

	public static int ID_BTN_TWITICON;

	public static int ID_BTN_ARROW;

	public static int ID_BTN_CREW;

	public static int ID_BTN_CREW2;

	public static int ID_BTN_CREW3;

	public static int ID_BTN_EXTRA;

	public static int ID_BTN_PLUS;

	public static int ID_BTN_SHIP;

	public static int ID_BTN_ITEM;

	public static int ID_BTN_SELL;

    public SK_AnimationFactory()
    {
        if(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_instance, null)) new Error("instance already created");
        // Assigned before any PushClassLink call, so instance already refers to this object while
        // the IDs are being registered.
        _instance = this;
        // Each static ID is usable only after its line runs. The value is whatever PushClassLink
        // returns, so nothing here fixes its number, and callers should compare against the field
        // rather than a literal.
        ID_FX_HERO = PushClassLink(typeof(FX_HERO));
        ID_FX_AMMO1 = PushClassLink(typeof(FX_AMMO1));
        ID_FX_AMMO2 = PushClassLink(typeof(FX_AMMO2));
        ID_FX_AMMO3 = PushClassLink(typeof(FX_AMMO3));
        ID_FX_AMMOENEMY = PushClassLink(typeof(FX_AMMOENEMY));
        // Hero ammo classes are linked only for levels 2, 5, 6, 7 and 8, in that order.
        ID_FX_AMMO_HERO_LVL2 = PushClassLink(typeof(FX_AMMO_HERO_LVL2));
        ID_FX_AMMO_HERO_LVL5 = PushClassLink(typeof(FX_AMMO_HERO_LVL5));
        ID_FX_AMMO_HERO_LVL6 = PushClassLink(typeof(FX_AMMO_HERO_LVL6));
        ID_FX_AMMO_HERO_LVL7 = PushClassLink(typeof(FX_AMMO_HERO_LVL7));
        ID_FX_AMMO_HERO_LVL8 = PushClassLink(typeof(FX_AMMO_HERO_LVL8));
        // Enemy effects are linked in the order 1, 2, 3. The boss-2 minion effects follow a few
        // lines later.
        ID_FX_ENEMY1 = PushClassLink(typeof(FX_ENEMY1));
        ID_FX_ENEMY2 = PushClassLink(typeof(FX_ENEMY2));
        ID_FX_ENEMY3 = PushClassLink(typeof(FX_ENEMY3));
        ID_FX_POINTILLE = PushClassLink(typeof(FX_POINTILLE));
        ID_FX_POINTILLE2 = PushClassLink(typeof(FX_POINTILLE2));
        ID_FX_TREASURE = PushClassLink(typeof(FX_TREASURE));
        ID_FX_HP = PushClassLink(typeof(FX_HP));
        ID_FX_CURSEUR = PushClassLink(typeof(FX_CURSEUR));
        ID_FX_SMOKE = PushClassLink(typeof(FX_SMOKE));
        // ID_FX_WATER is linked to the FX_WATER2 type.
        ID_FX_WATER = PushClassLink(typeof(FX_WATER2));
        ID_FX_BOSS2_ENEMY1 = PushClassLink(typeof(FX_BOSS2_ENEMY1));
        ID_FX_BOSS2_ENEMY2 = PushClassLink(typeof(FX_BOSS2_ENEMY2));
        // Three cash effect variants, each with its own ID.
        ID_FX_CASH = PushClassLink(typeof(FX_CASH));
        ID_FX_CASH2 = PushClassLink(typeof(FX_CASH2));
        ID_FX_CASH3 = PushClassLink(typeof(FX_CASH3));
        // Explosion particle effects: a general one, a shark variant and variants for bosses 3 and
        // 4, followed by the plain explosion.
        ID_FX_EXPLOSIONPARTICULE = PushClassLink(typeof(FX_EXPLOSIONPARTICULE));
        ID_FX_EXPLOSIONPARTICULESHARK = PushClassLink(typeof(FX_EXPLOSIONPARTICULESHARK));
        ID_FX_EXPLOSIONPARTICULEBOSS3 = PushClassLink(typeof(FX_EXPLOSIONPARTICULEBOSS3));
        ID_FX_EXPLOSIONPARTICULEBOSS4 = PushClassLink(typeof(FX_EXPLOSIONPARTICULEBOSS4));
        ID_FX_EXPLOSION = PushClassLink(typeof(FX_EXPLOSION));
        // Screen classes are linked after all effect classes, from the in-game screen through the
        // level-select screen.
        ID_INGAME_SCREEN = PushClassLink(typeof(INGAME_SCREEN));
        ID_LEVELUP_SCREEN = PushClassLink(typeof(LEVELUP_SCREEN));
        ID_SHOP2_SCREEN = PushClassLink(typeof(SHOP2_SCREEN));
        ID_SHIPUPGRADE_SCREEN = PushClassLink(typeof(SHIPUPGRADE_SCREEN));
        ID_TITLE_SCREEN = PushClassLink(typeof(TITLE_SCREEN));
        ID_OPTIONS_SCREEN = PushClassLink(typeof(OPTIONS_SCREEN));
        ID_ACHPOPUP_SCREEN = PushClassLink(typeof(ACHPOPUP_SCREEN));
        ID_ACHIEVEMENTS_SCREEN = PushClassLink(typeof(ACHIEVEMENTS_SCREEN));
        ID_GAMEOVER_SCREEN = PushClassLink(typeof(GAMEOVER_SCREEN));
        ID_QUESTIONBOX_SCREEN = PushClassLink(typeof(QUESTIONBOX_SCREEN));
        ID_CREDITS_SCREEN = PushClassLink(typeof(CREDITS_SCREEN));
        ID_THUNDER_SCREEN = PushClassLink(typeof(THUNDER_SCREEN));
        ID_GAMECOMPLETED_SCREEN = PushClassLink(typeof(GAMECOMPLETED_SCREEN));
        ID_CONTROLS_SCREEN = PushClassLink(typeof(CONTROLS_SCREEN));
        ID_CONTROLSSELECT_SCREEN = PushClassLink(typeof(CONTROLSSELECT_SCREEN));
        ID_RANKUP_SCREEN = PushClassLink(typeof(RANKUP_SCREEN));
        ID_BACKTOGAMESCREEN = PushClassLink(typeof(BACKTOGAMESCREEN));
        ID_LEVELSELECT_SCREEN = PushClassLink(typeof(LEVELSELECT_SCREEN));
        // The last type linked. A type appended to this list gets its ID from a PushClassLink call
        // made after LEVELDUMMY's.
        ID_LEVELDUMMY = PushClassLink(typeof(LEVELDUMMY));
    }

    /// <summary>
    /// Adds nothing to the base behaviour: the group is exactly what AnimationFactory returns for
    /// the asset.
    /// </summary>
    public override int GetAnimationAssetGroup (AnimationAsset a)
    {
        return base.GetAnimationAssetGroup(a);
    }

    /// <summary>
    /// Returns the most recently constructed factory, or null before any has been built.
    /// </summary>
    public static SK_AnimationFactory instance
    {
        get
        {
            return _instance;
        }
    }
}
