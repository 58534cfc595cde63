/*
 * Registers every screen class with the base factory and keeps each returned id in a static field.
 * Other screens pass these ids to ShowScreen and CloseToScreen. Every id is 0 until an
 * SK_ScreenFactory is constructed, and constructing another instance registers all the classes
 * again and overwrites the fields with the new return values.
 */
using System;

[Serializable]
public class SK_ScreenFactory : ScreenFactory
{
	[NonSerialized]
	public static int ID_INGAME_SCREEN;

	[NonSerialized]
	public static int ID_ACHIEVEMENT_SCREEN;

	[NonSerialized]
	public static int ID_ACHIEVEMENT_POPUP_SCREEN;

	[NonSerialized]
	public static int ID_OPTIONS_SCREEN;

	[NonSerialized]
	public static int ID_WARNING_SCREEN;

	[NonSerialized]
	public static int ID_SHOP2_SCREEN;

	[NonSerialized]
	public static int ID_SHIPUPGRADE_SCREEN;

	[NonSerialized]
	public static int ID_TITLE_SCREEN;

	[NonSerialized]
	public static int ID_QUESTION_SCREEN;

	[NonSerialized]
	public static int ID_CREDITS_SCREEN;

	[NonSerialized]
	public static int ID_GAMEOVER_SCREEN;

	[NonSerialized]
	public static int ID_THUNDER_SCREEN;

	[NonSerialized]
	public static int ID_GAME_COMPLETED_SCREEN;

	[NonSerialized]
	public static int ID_CONTROLS_SCREEN;

	[NonSerialized]
	public static int ID_CONTROLSSELECT_SCREEN;

	[NonSerialized]
	public static int ID_STORE_SCREEN;

	[NonSerialized]
	public static int ID_RANK_UP_SCREEN;

	[NonSerialized]
	public static int ID_BACKTOGAME_SCREEN;

	[NonSerialized]
	public static int ID_LEVELSELECT_SCREEN;

	public SK_ScreenFactory()
	{
		// Registration follows the order of these calls, not the order of the fields:
		// GAME_COMPLETED comes before QUESTION, and LEVELSELECT before RANK_UP.
		ID_INGAME_SCREEN = PushClassLink(typeof(IngameScreen));
		ID_ACHIEVEMENT_SCREEN = PushClassLink(typeof(AchievementScreen));
		ID_ACHIEVEMENT_POPUP_SCREEN = PushClassLink(typeof(AchPopupScreen));
		ID_OPTIONS_SCREEN = PushClassLink(typeof(OptionsScreen));
		ID_WARNING_SCREEN = PushClassLink(typeof(WarningScreen));
		ID_SHOP2_SCREEN = PushClassLink(typeof(Shop2Screen));
		ID_SHIPUPGRADE_SCREEN = PushClassLink(typeof(ShipUpgradeScreen));
		ID_TITLE_SCREEN = PushClassLink(typeof(TitleScreen));
		ID_GAME_COMPLETED_SCREEN = PushClassLink(typeof(GameCompletedScreen));
		ID_QUESTION_SCREEN = PushClassLink(typeof(QuestionBoxScreen));
		ID_CREDITS_SCREEN = PushClassLink(typeof(CreditsScreen));
		ID_GAMEOVER_SCREEN = PushClassLink(typeof(GameOverScreen));
		ID_THUNDER_SCREEN = PushClassLink(typeof(ThunderScreen));
		ID_CONTROLS_SCREEN = PushClassLink(typeof(ControlsScreen));
		ID_CONTROLSSELECT_SCREEN = PushClassLink(typeof(ControlsSelectScreen));
		ID_STORE_SCREEN = PushClassLink(typeof(StoreScreen));
		ID_LEVELSELECT_SCREEN = PushClassLink(typeof(LevelSelectScreen));
		ID_RANK_UP_SCREEN = PushClassLink(typeof(RankUpScreen));
		ID_BACKTOGAME_SCREEN = PushClassLink(typeof(BackToGameScreen));
	}
}
