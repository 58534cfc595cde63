/*
 * Plays the game frame by frame through the Play harness and checks what the escape key does on
 * the title's screens, in play, in the pause chain and on game over, and how two trophies earned
 * in the same second are shown and kept. Screens are found with Play.Open and counted in
 * ScreenManager's active list. StartPlaying is the shared path from the title into a running,
 * unpaused game, and the second test restarts its Play to check what was saved.
 */
using System;
using UnityEngine;
using Xunit;

public class BackKeyTests
{
	/// <summary>
	/// Looks only at the first numActive slots of the active list and counts those of type T, so a
	/// test can check that a single popup is open at a time.
	/// </summary>
	static int Count<T>() where T : FlashScreen
	{
		int n = 0;
		for (int i = 0; i < ScreenManager.getinstance().numActive; i++)
			if (ScreenManager.getinstance().activeFactoryObjects[i] is T) n++;
		return n;
	}

	/// <summary>
	/// The frames run after the key, 30 by default, are what let the asserts that follow see the
	/// screen the key led to.
	/// </summary>
	static void Esc(Play play, int frames = 30)
	{
		play.host.Run("key escape");
		play.Wait(frames);
	}

	// Start, then the back key through controls select and controls into play.
	static void StartPlaying(Play play)
	{
		play.Click(Play.Open<TitleScreen>(), "startBtn");
		play.Wait(60);
		Esc(play);
		Assert.NotNull(Play.Open<ControlsScreen>());
		Esc(play);
		Assert.False(SK_Game.instance.paused);
	}

	[Fact]
	public void BackKeyActsOnEachScreenInItsOrder()
	{
		Play play = new Play("back-key");
		play.Wait(60);
		// Recorded so that, after escape answers the erase dialog, the check below can show that
		// the stats were not wiped.
		double opened = StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_OPENED);
		foreach (string btn in new[] { "optionsBtn", "creditsBtn", "achievementsBtn", "eraseBtn" })
		{
			play.Click(Play.Open<TitleScreen>(), btn);
			play.Wait(20);
			// Each button's screen opens on top of the two already active, giving 3, and escape
			// closes it back to 2 with the title still open.
			Assert.Equal(3, ScreenManager.getinstance().numActive);
			Esc(play);
			Assert.Equal(2, ScreenManager.getinstance().numActive);
			Assert.NotNull(Play.Open<TitleScreen>());
		}
		Assert.Equal(opened, StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_OPENED)); // erase: "no"

		StartPlaying(play);
		// In play, each escape moves one step: pause into Shop2Screen, then OptionsScreen, then
		// QuestionBoxScreen, whose escape needs 60 frames and lands on the title with the game no
		// longer initialised.
		Esc(play);
		Assert.NotNull(Play.Open<Shop2Screen>());
		Assert.True(SK_Game.instance.paused);
		Esc(play);
		Assert.NotNull(Play.Open<OptionsScreen>());
		Esc(play);
		Assert.NotNull(Play.Open<QuestionBoxScreen>());
		Esc(play, 60);
		Assert.NotNull(Play.Open<TitleScreen>());
		Assert.False(SK_Game.instance.isInit);

		StartPlaying(play);
		// Zero hp kills the hero. The game over screen may take up to 300 frames to appear, and 40
		// more pass before escape is sent to it.
		SK_Game.instance.hero.hp = 0;
		play.WaitFor(() => Play.Open<GameOverScreen>() != null, 300);
		play.Wait(40);
		Esc(play, 60);
		Assert.NotNull(Play.Open<TitleScreen>());
		Assert.Null(Play.Open<GameOverScreen>());
		Assert.False(SK_Game.instance.isInit);

		// With only the title left, escape is not handled by any screen: Run returns false and a
		// quit is requested.
		Assert.False(play.host.Run("key escape"));
		Assert.True(PlayerLoop.quitRequested);
	}

	[Fact]
	public void TwoTrophiesShowOneAfterTheOtherAndAreKept()
	{
		Play play = new Play("back-trophies");
		play.Wait(60);
		StartPlaying(play);
		// 30 minutes played earns TROPHY_20 (15 min) and TROPHY_21 (30 min) in the same second.
		StatsStatic.getinstance().AddValue(StatsStatic.ID_SEC_PLAYED, 30 * 60 - 1);
		play.WaitFor(() => Play.Open<AchPopupScreen>() != null, 70);
		AchPopupScreen first = Play.Open<AchPopupScreen>();
		Assert.Equal(1, Count<AchPopupScreen>());
		// The first popup must be TROPHY_20, shown by its description and a $25 bonus; the second,
		// checked below, carries $50.
		Assert.Equal(TextFactory.getinstance().GetMsg(MetaTrophyEnum.TROPHY_20.descId), (first.panel.getChildByName("achDesc") as TextField).text);
		Assert.EndsWith("$25", first.bonusTxt.text);
		play.Wait(10);
		// A click on the popup's animation switches it to STATE_CLOSE at once. Only after it is no
		// longer initialised does the second popup open.
		play.Click(first.animation);
		Assert.Equal(FlashScreen.STATE_CLOSE, first.state);
		play.WaitFor(() => !first.isInit, 90);
		AchPopupScreen second = Play.Open<AchPopupScreen>();
		Assert.EndsWith("$50", second.bonusTxt.text);
		Assert.Equal(1, Count<AchPopupScreen>());
		play.WaitFor(() => Play.Open<AchPopupScreen>() == null, 100);
		play.Wait(120); // the play time is checked again every second: no popup again
		Assert.Null(Play.Open<AchPopupScreen>());

		SK_Game.instance.hero.hp = 0;
		play.WaitFor(() => Play.Open<GameOverScreen>() != null, 300); // saves
		// After the restart, TROPHY_20 must still be bestowed, and bestowing TROPHY_21 again opens
		// no popup, which shows that it was saved as well.
		play = play.Restart();
		Assert.True(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_20));
		AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_21);
		play.Wait(2);
		Assert.Null(Play.Open<AchPopupScreen>());
	}
}
