/*
 * Holds build-wide switches as static fields: the control scheme, the store target and the flags
 * derived from it, a low-quality mode that Hero reads to skip smoke, and debug options. Control
 * schemes cycle in a fixed ring through NextControl and PrevControl.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class SK_VersionInfo
{
    /// <summary>
    /// Unassigned, so 0; joystick is 1 and accelerometer 2.
    /// </summary>
    [NonSerialized]
    public static int TYPE_TOUCH;

    [NonSerialized]
    public static int TYPE_JOYSTICK = 1;

    [NonSerialized]
    public static int TYPE_ACC = 2;

    /// <summary>
    /// Declared after TYPE_ACC, so static initialisation gives it 2.
    /// </summary>
    [NonSerialized]
    public static int controlsId = TYPE_ACC;

    [NonSerialized]
    public static string URL_REVIEW = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_APP_ID&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software";

    [NonSerialized]
    public static string URL_APPSTORE = "http://itunes.apple.com/app/idYOUR_APP_ID?mt=8#";

    [NonSerialized]
    public static string URL_ELDEMEX_BALL = "https://itunes.apple.com/app/eldemex-ball-2/idOTHER_APP_ID?mt=8";

    [NonSerialized]
    public static int MARKET_GOOGLE_PLAY = 1;

    [NonSerialized]
    public static int MARKET_PREMIUM = 2;

    /// <summary>
    /// Unassigned, so 0; marketTarget below starts as MARKET_PREMIUM, 2.
    /// </summary>
    [NonSerialized]
    public static int MARKET_AMAZON;

    [NonSerialized]
    public static int marketTarget = MARKET_PREMIUM;

    [NonSerialized]
    private static bool _loadExternalConstant;

    [NonSerialized]
    private static bool _traceExternalConstant;

    [NonSerialized]
    private static bool _showEldemexSocialShare = true;

    [NonSerialized]
    private static bool _debugInvincible;

    [NonSerialized]
    public static bool lowQuality;

    public SK_VersionInfo()
    {
    }

    public static bool IsControlTouch()
    {
        return controlsId == TYPE_TOUCH;
    }

    public static bool IsControlJoystick()
    {
        return controlsId == TYPE_JOYSTICK;
    }

    public static bool IsControlAcc()
    {
        return controlsId == TYPE_ACC;
    }

    public static bool HasMTX()
    {
        // A premium build has no purchases or ads; any other target has both.
        return marketTarget != MARKET_PREMIUM;
    }

    public static bool HasMoreGamesBtn()
    {
        // True only for a target that is neither premium nor Google Play, which among the three
        // defined ones is Amazon.
        return marketTarget != MARKET_PREMIUM && marketTarget != MARKET_GOOGLE_PLAY;
    }

    public static bool HasAds()
    {
        return marketTarget != MARKET_PREMIUM;
    }

    public static void PrevControl()
    {
        int current = controlsId;
        // Steps backward: touch to accelerometer, joystick to touch, accelerometer to joystick;
        // any other value is left unchanged.
        if (current == TYPE_TOUCH)
        {
            controlsId = TYPE_ACC;
        }
        else if (current == TYPE_JOYSTICK)
        {
            controlsId = TYPE_TOUCH;
        }
        else if (current == TYPE_ACC)
        {
            controlsId = TYPE_JOYSTICK;
        }
    }

    public static void NextControl()
    {
        int current = controlsId;
        // Steps forward: touch, joystick, accelerometer, then back to touch.
        if (current == TYPE_TOUCH)
        {
            controlsId = TYPE_JOYSTICK;
        }
        else if (current == TYPE_JOYSTICK)
        {
            controlsId = TYPE_ACC;
        }
        else if (current == TYPE_ACC)
        {
            controlsId = TYPE_TOUCH;
        }
    }

    public static bool traceExternalConstant
    {
        get { return _traceExternalConstant; }
        set { _traceExternalConstant = value; }
    }

    public static bool loadExternalConstant
    {
        get { return _loadExternalConstant; }
        set { _loadExternalConstant = value; }
    }

    public static bool showEldemexSocialShare
    {
        get { return _showEldemexSocialShare; }
        set { _showEldemexSocialShare = value; }
    }

    public static bool debugInvincible
    {
        // The flag counts only when VersionInfo.debugVersion is also true; the setter stores it
        // regardless.
        get { return _debugInvincible && VersionInfo.debugVersion; }
        set { _debugInvincible = value; }
    }
}
