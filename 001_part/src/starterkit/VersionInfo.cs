using System;

/// <summary>
/// Build settings shared by the framework: language, debug switch, sponsor branding and the
/// studio's links. The game's own market and control settings are in SK_VersionInfo.
/// </summary>
[Serializable]
public class VersionInfo
{
	[NonSerialized]
	public static bool debugVersion = false;

	/// <summary>
	/// Language code used when the prefs hold none (see TextFactory).
	/// </summary>
	[NonSerialized]
	public static string defaultLanguage = "en";

	/// <summary>
	/// When true, the saved language is ignored on load and defaultLanguage is used.
	/// </summary>
	[NonSerialized]
	public static bool defaultLanguageForcedOnLoad = false;

	/// <summary>
	/// The studio intro plays before the title only when its animation is exported; this build has
	/// none, so the game opens on the title screen.
	/// </summary>
	[NonSerialized]
	public static bool canShowEldemexAnims = false;

	/// <summary>
	/// Scale of the textures against the full-size art (0.5 on half-resolution builds).
	/// </summary>
	[NonSerialized]
	public static float resolutionResizeTexture = 1f;

	// Sponsor branding: the frames of the sponsor logo clip.
	[NonSerialized]
	public static int FRAME_NO_SPONSOR = 1;

	[NonSerialized]
	public static int FRAME_DALTAVIK_GROUP = 2;

	[NonSerialized]
	public static int sponsorVisualFrame = FRAME_NO_SPONSOR;

	/// <summary>
	/// An empty URL turns the matching sponsor link off.
	/// </summary>
	[NonSerialized]
	public static string sponsorSiteUrl = string.Empty;

	[NonSerialized]
	public static string sponsorSiteThisGameUrl = string.Empty;

	[NonSerialized]
	public static string sponsorSiteMoreGamesUrl = string.Empty;

	[NonSerialized]
	public static string URL_ELDEMEX_FACEBOOK = "http://www.facebook.com/YOUR_PAGE";

	[NonSerialized]
	public static string URL_ELDEMEX_TWITTER = "http://twitter.com/YOUR_ACCOUNT";

	[NonSerialized]
	public static string URL_ELDEMEX_FORUM = "http://www.YOUR_SITE.com/forum";

	public static void OnClickSponsorSite(MouseEvent e)
	{
		Utils.navigateToURLAndRecord(sponsorSiteUrl);
	}

	public static void OnClickSponsorThisGame(MouseEvent e)
	{
		Utils.navigateToURLAndRecord(sponsorSiteThisGameUrl);
	}
}
