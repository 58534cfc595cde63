/*
 * Opens the title menus by clicking their named children: options, achievements, credits and
 * erase. It checks what each one shows, that the title's buttons under an open menu do not answer,
 * and which settings are kept across a restart. Title starts a fresh Play and waits 20 frames for
 * the title screen. Show clicks a button, waits 12 frames and requires the opened screen to be
 * idle. The options and erase tests save, then restart on the same prefs file, so the values
 * checked after Restart come from the save.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static Play Title(string name, out TitleScreen title)
	{
		Play play = new Play(name);
		play.Wait(20);
		title = Play.Open<TitleScreen>();
		return play;
	}

	static T Show<T>(Play play, FlashScreen from, string btn) where T : FlashScreen
	{
		play.Click(from, btn);
		play.Wait(12);
		T s = Play.Open<T>();
		// If the screen did not open, s is null and reading its state throws, which fails the
		// test.
		Assert.Equal(FlashScreen.STATE_IDLE, s.state);
		return s;
	}

	static TextField Txt(MovieClip m, string name)
	{
		// The cast throws if the child is not a TextField.
		return (TextField)m.getChildByName(name);
	}

	[Fact]
	public void OptionsCycleLanguageAndControlsToggleSoundAndKeepThemAcrossRestart()
	{
		Play play = Title("menu-options", out TitleScreen title);
		OptionsScreen opt = Show<OptionsScreen>(play, title, "optionsBtn");
		MovieClip mc = opt.optionsMc;
		// From the title the main menu button is hidden. Opened from the shop it shows, as
		// ShopTests checks.
		Assert.False(opt.mainMenuBtn.visible);
		Assert.Equal("English", opt.languageTxt.text);
		Assert.Equal("On", Txt(mc, "sfxTxt").text);
		// The languages cycle as 中文, English, Français: prev from English goes to 中文, and two
		// nexts go to Français. The sound texts follow the chosen language.
		play.Click(opt, "prevLanguage");
		Assert.Equal("中文", opt.languageTxt.text);
		Assert.Equal("开启", Txt(mc, "sfxTxt").text);
		play.Click(opt, "nextLanguage");
		play.Click(opt, "nextLanguage");
		Assert.Equal("Français", opt.languageTxt.text);
		Assert.Equal("Oui", Txt(mc, "sfxTxt").text);

		// Joystick (set at start) -> tilt, with calibration -> joystick -> touch.
		Assert.False(mc.getChildByName("calibrateBtn").visible);
		// nextQuality steps the controls, not a quality setting: joystick becomes tilt, and the
		// tilt choice shows the calibrate button.
		play.Click(opt, "optionsMc/nextQuality");
		Assert.Equal("Incliner", Txt(mc, "qualityTxt").text);
		Input.acceleration = new Vector3(0.5f, -0.25f, 0);
		play.Click(opt, "optionsMc/calibrateBtn");
		// Calibrating takes the current reading as its zero, so the same reading then comes out as
		// Vector3.zero.
		Assert.Equal(Vector3.zero, KeyManager.FixAcceleration(Input.acceleration));
		// Two steps back from tilt pass joystick and land on touch, where calibrate hides again.
		play.Click(opt, "optionsMc/prevQuality");
		play.Click(opt, "optionsMc/prevQuality");
		Assert.Equal(SK_VersionInfo.TYPE_TOUCH, SK_VersionInfo.controlsId);
		Assert.Equal("Tappe", Txt(mc, "qualityTxt").text);
		Assert.False(mc.getChildByName("calibrateBtn").visible);

		play.Click(opt, "optionsMc/nextSfx");
		// Clicking the music text itself toggles the music, just as nextSfx toggles the sound.
		play.Click(opt, "optionsMc/musicTxt");
		Assert.Equal("Non", Txt(mc, "sfxTxt").text);
		Assert.Equal("Non", Txt(mc, "musicTxt").text);
		Assert.False(Jukebox.getinstance().soundOn);
		Assert.False(Jukebox.getinstance().musicOn);

		// The title's buttons under the open options do not answer.
		play.Click(title, "creditsBtn");
		Assert.Null(Play.Open<CreditsScreen>());
		play.Click(opt, "cancelBtn");
		play.Wait(12);
		Assert.Null(Play.Open<OptionsScreen>());

		// Nothing is on disk until this save, so the restart reads the settings chosen above.
		FileManager.getinstance().SaveToExternalAPI(); // as a game over does
		play = play.Restart();
		Assert.Equal("fr", TextFactory.getinstance().language.code);
		Assert.False(Jukebox.getinstance().soundOn);
		// The game sets the music volume to 1 after reading the prefs: the music stays off.
		Assert.False(Jukebox.getinstance().musicOn);
	}

	[Fact]
	public void AchievementsShowTheClickedTrophyAndWhetherItIsWon()
	{
		Play play = Title("menu-ach", out TitleScreen title);
		AchievementManager.getinstance().Decode("2"); // TROPHY_3 won
		AchievementScreen a = Show<AchievementScreen>(play, title, "achievementsBtn");
		// The first trophy button starts selected, and a click moves the selection, so at most one
		// button is selected at a time.
		MovieClip ach0 = (MovieClip)a.panel.getChildByName("ach0"), ach2 = (MovieClip)a.panel.getChildByName("ach2");
		Assert.True(((ButtonSelect)ach0).selected);
		Assert.Equal(2, ((MovieClip)ach0.getChildByName("achUnlockMc")).currentFrame);
		Assert.Equal(1, ((MovieClip)ach2.getChildByName("achUnlockMc")).currentFrame);

		play.Click(a, "ach2");
		Assert.True(((ButtonSelect)ach2).selected);
		Assert.False(((ButtonSelect)ach0).selected);
		Assert.Equal("Medal.", Txt(a.panel, "achTitleTxt").text);
		Assert.Equal("Destroy 400 enemies", Txt(a.panel, "achDescTxt").text);
		Assert.Equal("Bonus: $25", Txt(a.panel, "goldTxt").text);
		play.Click(a, "ach23");
		Assert.Equal("Check out others games by Harborlight Games.", Txt(a.panel, "achDescTxt").text);
		Assert.Equal("Bonus: $50", Txt(a.panel, "goldTxt").text);

		play.Click(a, "cancelBtn");
		play.Wait(12);
		Assert.Null(Play.Open<AchievementScreen>());
		// Removes the trophy decoded above from the manager, which outlives this Play.
		AchievementManager.getinstance().Clear();
	}

	[Fact]
	public void CreditsRollScrollsWrapsAndBackCloses()
	{
		Play play = Title("menu-credits", out TitleScreen title);
		CreditsScreen c = Show<CreditsScreen>(play, title, "creditsBtn");
		double y = c.creditroll.y;
		play.Wait(10);
		// The roll rises half a pixel a frame: 10 frames move it up by 5.
		Assert.Equal(y - 5, c.creditroll.y);
		c.creditroll.y = -850; // the 800 high roll is just out of sight
		play.Wait(1);
		// Past the top it wraps to 320 within a single frame.
		Assert.Equal(320, c.creditroll.y);
		play.Click(title, "optionsBtn");
		Assert.Null(Play.Open<OptionsScreen>());
		play.Click(c, "back");
		play.Wait(12);
		Assert.Null(Play.Open<CreditsScreen>());
		Assert.NotNull(Play.Open<TitleScreen>());
	}

	[Fact]
	public void EraseAsksNoKeepsEverythingYesClearsAndSaves()
	{
		Play play = Title("menu-erase", out TitleScreen title);
		SK_GameProgress gp = SK_GameProgress.getgameProgess();
		// Sets progress, stats and a trophy, then saves them, so both answers can be checked
		// against saved data.
		gp.SetHighscore(1234);
		StatsStatic.getinstance().AddValue(StatsStatic.ID_KILL, 30);
		double kills = StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL);
		AchievementManager.getinstance().Decode("0"); // TROPHY_1 won
		FileManager.getinstance().SaveToExternalAPI();

		QuestionBoxScreen q = Show<QuestionBoxScreen>(play, title, "eraseBtn");
		// The erase box asks yes or no, and its ok button stays hidden.
		Assert.False(q.panel.getChildByName("ok").visible);
		play.Click(q, "no");
		play.Wait(12);
		Assert.Null(Play.Open<QuestionBoxScreen>());
		Assert.Equal(1234, gp.highscore);
		Assert.Equal(kills, StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL));
		Assert.True(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_1));

		play.Click(Show<QuestionBoxScreen>(play, title, "eraseBtn"), "yes");
		play.Wait(12);
		Assert.Null(Play.Open<QuestionBoxScreen>());
		// All three values read zero after the restart, so the yes answer also saved the cleared
		// data.
		play = play.Restart();
		Assert.Equal(0, SK_GameProgress.getgameProgess().highscore);
		Assert.Equal(0, StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL));
		Assert.Equal(0, AchievementManager.getinstance().numBestowed);
	}
}
