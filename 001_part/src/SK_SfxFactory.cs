/*
 * Registers the game's music and sound classes and stores each returned id in a static field, so
 * those ids are usable only after one instance has been constructed. It also fills a five-entry
 * table of random numbers and the die and hit id lists that the lookup helpers read. GetDieId
 * picks a sound by enemy type, and the other helpers and properties return fixed entries of these
 * lists.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class SK_SfxFactory : SfxFactory
{
    [NonSerialized]
    private static SK_SfxFactory _instance;

    [NonSerialized]
    public static int ID_MUSIC_INGAME;

    [NonSerialized]
    public static int ID_BOSS_END;

    [NonSerialized]
    public static int ID_BOSS;

    [NonSerialized]
    public static int ID_MUSIC_UI;

    [NonSerialized]
    public static Array A_SFX_ENEMY_DIE_RANDOM;

    [NonSerialized]
    public static int ID_SFX_BOSS1_SPECIAL;

    [NonSerialized]
    public static int ID_SFX_BOSS_FIRE;

    [NonSerialized]
    public static Array A_SFX_ENEMY_ROLL_OVER;

    [NonSerialized]
    public static Array A_SFX_RUMBLE;

    [NonSerialized]
    public static Array A_SFX_ENEMY_HIT;

    [NonSerialized]
    public static int ID_SFX_HEY;

    [NonSerialized]
    public static int ID_SFX_RUMBLE_2;

    [NonSerialized]
    public static int ID_SFX_RUMBLE_3;

    [NonSerialized]
    public static int ID_SFX_RUMBLE_1;

    [NonSerialized]
    public static int ID_SFX_CLICK;

    [NonSerialized]
    public static int ID_SFX_BUY;

    [NonSerialized]
    public static int ID_SFX_COUNTDOWN;

    [NonSerialized]
    public static int ID_SFX_BOSS_WARNING;

    [NonSerialized]
    public static int ID_SFX_ENEMY_BIG_DIE_1;

    [NonSerialized]
    public static int ID_SFX_ENEMY_DIE_2;

    [NonSerialized]
    public static int ID_SFX_ENEMY_DIE_3;

    [NonSerialized]
    public static int ID_SFX_ENEMY_DIE_1;

    [NonSerialized]
    public static int ID_SFX_ENEMY_DIE_SHARKS;

    [NonSerialized]
    public static int ID_SFX_ENEMY_FIRE_2;

    [NonSerialized]
    public static int ID_SFX_ENEMY_FIRE;

    [NonSerialized]
    public static int ID_SFX_ENEMY_HIT_1;

    [NonSerialized]
    public static int ID_SFX_ENEMY_HIT_3;

    [NonSerialized]
    public static int ID_SFX_ENEMY_HIT_2;

    [NonSerialized]
    public static int ID_SFX_ENEMY_HIT_6;

    [NonSerialized]
    public static int ID_SFX_GET_MONEY;

    [NonSerialized]
    public static int ID_SFX_HERO_FIRE;

    [NonSerialized]
    public static int ID_SFX_HERO_DIE;

    [NonSerialized]
    public static int ID_SFX_HERO_HIT;

    [NonSerialized]
    public static int ID_SFX_UPGRADE_1;

    [NonSerialized]
    public static int ID_SFX_HP_PLUS;

    /// <summary>
    /// Filled in the constructor; before that, this and SFX_ENEMY_HIT are null, so the lookup
    /// helpers need an instance to exist first.
    /// </summary>
    [NonSerialized]
    public static int[] SFX_ENEMY_DIE;

    [NonSerialized]
    public static int[] SFX_ENEMY_HIT;

    /// <summary>
    /// Index into PRE_RENDER_RANDOM; it must stay below 5, the table's length.
    /// </summary>
    [NonSerialized]
    public static int curRdmIndex;

    [NonSerialized]
    public static float[] PRE_RENDER_RANDOM;

    public SK_SfxFactory()
    {
        // Constructing the Error does not throw it, so a second construction carries on and
        // replaces _instance and every registered id.
        if (_instance != null)
        {
            new Error("instance already created");
        }
        curRdmIndex = 0;
        _instance = this;

        ID_MUSIC_INGAME = PushClassLink(typeof(INGAME));
        ID_MUSIC_UI = PushClassLink(typeof(MUSIC_UI));
        ID_BOSS_END = PushClassLink(typeof(BOSS_END));
        ID_BOSS = PushClassLink(typeof(BOSS));

        // Several ids are registered more than once below, and each field keeps the id from its
        // last assignment. For example, ID_SFX_ENEMY_FIRE holds the id returned by the call that
        // assigns it second.
        ID_SFX_ENEMY_FIRE = PushClassLink(typeof(SFX_ENEMY_FIRE_2));
        ID_SFX_BOSS1_SPECIAL = PushClassLink(typeof(SFX_BOSS1_SPECIAL));
        ID_SFX_BOSS_FIRE = PushClassLink(typeof(SFX_BOSS_FIRE));
        ID_SFX_HEY = PushClassLink(typeof(SFX_HEY));
        ID_SFX_RUMBLE_2 = PushClassLink(typeof(SFX_RUMBLE_2));
        ID_SFX_RUMBLE_3 = PushClassLink(typeof(SFX_RUMBLE_3));
        ID_SFX_RUMBLE_1 = PushClassLink(typeof(SFX_RUMBLE_1));
        ID_SFX_CLICK = PushClassLink(typeof(SFX_CLICK));
        ID_SFX_BUY = PushClassLink(typeof(SFX_BUY));
        ID_SFX_ENEMY_DIE_2 = PushClassLink(typeof(SFX_ENEMY_DIE_2));
        ID_SFX_ENEMY_DIE_3 = PushClassLink(typeof(SFX_ENEMY_DIE_3));
        ID_SFX_ENEMY_DIE_1 = PushClassLink(typeof(SFX_ENEMY_DIE_1));
        ID_SFX_ENEMY_BIG_DIE_1 = PushClassLink(typeof(SFX_ENEMY_BIG_DIE_1));
        ID_SFX_ENEMY_FIRE_2 = PushClassLink(typeof(SFX_ENEMY_FIRE_2));
        ID_SFX_ENEMY_FIRE = PushClassLink(typeof(SFX_ENEMY_FIRE_2));
        ID_SFX_ENEMY_HIT_1 = PushClassLink(typeof(SFX_ENEMY_HIT_1));
        ID_SFX_ENEMY_HIT_2 = PushClassLink(typeof(SFX_ENEMY_HIT_2));
        ID_SFX_ENEMY_HIT_3 = PushClassLink(typeof(SFX_ENEMY_HIT_3));
        ID_SFX_ENEMY_HIT_6 = PushClassLink(typeof(SFX_ENEMY_HIT_6));
        ID_SFX_HERO_HIT = PushClassLink(typeof(SFX_HERO_HIT));
        ID_SFX_GET_MONEY = PushClassLink(typeof(SFX_GET_MONEY));
        ID_SFX_COUNTDOWN = PushClassLink(typeof(SFX_COUNTDOWN));
        ID_SFX_BOSS_WARNING = PushClassLink(typeof(SFX_BOSS_WARNING));
        ID_SFX_ENEMY_BIG_DIE_1 = PushClassLink(typeof(SFX_ENEMY_BIG_DIE_1));
        ID_SFX_ENEMY_DIE_2 = PushClassLink(typeof(SFX_ENEMY_DIE_2));
        ID_SFX_ENEMY_DIE_3 = PushClassLink(typeof(SFX_ENEMY_DIE_3));
        ID_SFX_ENEMY_DIE_1 = PushClassLink(typeof(SFX_ENEMY_DIE_1));
        ID_SFX_ENEMY_DIE_SHARKS = PushClassLink(typeof(SFX_ENEMY_DIE_SHARKS));
        ID_SFX_ENEMY_FIRE_2 = PushClassLink(typeof(SFX_ENEMY_FIRE_2));
        ID_SFX_ENEMY_HIT_1 = PushClassLink(typeof(SFX_ENEMY_HIT_1));
        ID_SFX_ENEMY_HIT_3 = PushClassLink(typeof(SFX_ENEMY_HIT_3));
        ID_SFX_ENEMY_HIT_2 = PushClassLink(typeof(SFX_ENEMY_HIT_2));
        ID_SFX_GET_MONEY = PushClassLink(typeof(SFX_GET_MONEY));
        ID_SFX_HERO_FIRE = PushClassLink(typeof(SFX_HERO_FIRE));
        ID_SFX_HERO_DIE = PushClassLink(typeof(SFX_HERO_DIE));
        ID_SFX_HERO_HIT = PushClassLink(typeof(SFX_HERO_HIT));
        ID_SFX_UPGRADE_1 = PushClassLink(typeof(SFX_UPGRADE_1));
        ID_SFX_HP_PLUS = PushClassLink(typeof(SFX_HP_PLUS));

        // Five values drawn once at construction; GetRdmNumber reads from this table.
        PRE_RENDER_RANDOM = new float[5];
        for (int i = 0; i < PRE_RENDER_RANDOM.Length; i++)
        {
            PRE_RENDER_RANDOM[i] = Math.random();
        }

        // Built after all registrations, so these lists hold the final ids of the fields.
        SFX_ENEMY_DIE = new int[] { ID_SFX_ENEMY_DIE_1, ID_SFX_ENEMY_DIE_2 };
        SFX_ENEMY_HIT = new int[] { ID_SFX_ENEMY_HIT_1, ID_SFX_ENEMY_HIT_2, ID_SFX_ENEMY_HIT_3 };
    }

    public static int GetDieId(Actor actor)
    {
        // These four enemy types use the shark death sound; any other actor gets getrandomDieSfx.
        if (actor is Enemy1 || actor is Enemy2 || actor is Boss2Enemy1 || actor is Boss2Enemy2)
        {
            return ID_SFX_ENEMY_DIE_SHARKS;
        }
        return getrandomDieSfx();
    }

    public static SK_SfxFactory getinstance()
    {
        return _instance;
    }

    public static int getrandomDieSfx()
    {
        // Returns the first entry of the die list, ID_SFX_ENEMY_DIE_1.
        return SFX_ENEMY_DIE[0];
    }

    public static int getrandomHitSfx()
    {
        // Returns the first entry of the hit list, ID_SFX_ENEMY_HIT_1.
        return SFX_ENEMY_HIT[0];
    }

    public override int uiRollOverSoundId
    {
        get { return ID_SFX_ENEMY_HIT_1; }
    }

    public override int uiOkSoundId
    {
        get { return SFX_ENEMY_HIT[0]; }
    }

    public static int randomRumbleId
    {
        get { return 0; }
    }

    public static float GetRdmNumber(int max)
    {
        // Resets the index to 0 when it exceeds max, then reads the entry there without advancing
        // it; index 3 with max 2 reads entry 0.
        if (curRdmIndex > max)
        {
            curRdmIndex = 0;
        }
        return PRE_RENDER_RANDOM[curRdmIndex];
    }
}
