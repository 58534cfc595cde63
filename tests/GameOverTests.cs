/*
 * Drives whole runs through Play to check what ends a run: a hit and the blink that follows it,
 * death, the game over screen, what the game over records and saves, the retry and menu buttons,
 * and which values survive a restart. Blow deals damage to the hero through the ammo manager, and
 * Kill builds on it to empty the hero's hp once invincibility is over. WaitFor polls until a
 * screen is open, and GameOvers counts the game over screens that are open. Each test starts its
 * own Play on a named prefs file. Tests that compare saved totals call Erase first, so nothing
 * left from earlier saves gets into those numbers.
 */
using UnityEngine;
using Xunit;

public class GameOverTests
{
	// The game's own erase path (title eraseBtn, yes): slots, trophies and stats cleared.
	static void Erase(Play play)
	{
		// The eraseBtn only opens the question box, and the 20 frames let it open before yes is
		// clicked.
		play.Click(Play.Open<TitleScreen>(), "eraseBtn");
		play.Wait(20);
		play.Click(Play.Open<QuestionBoxScreen>(), "yes");
		play.Wait(30);
	}

	// A blow of dmg on the hero, as an enemy touching it deals (AmmoManager.DoDamageAt).
	static void Blow(int dmg)
	{
		SK_Game g = SK_Game.instance;
		Hero h = g.hero;
		// The blow lands at the hero's own position, truncated to int, and passes the hero's own
		// team and layer.
		g.ammoManager.DoDamageAt(g, (int)h.px, (int)h.py, 0, 0, 20, dmg, h.metaMKActor.team, null, h.layer.metaLayer);
	}

	// Waits out the hero's invincibility, then a blow of all its hp.
	static void Kill(Play play)
	{
		while (SK_Game.instance.hero.isInvincible) play.Wait(10);
		// hp is cast to int, so a hero with 3 hp takes a blow of 3. While the hero is invincible a
		// blow changes nothing, which is why the loop above waits that out.
		Blow((int)SK_Game.instance.hero.hp);
		Assert.True(SK_Game.instance.hero.IsDead());
	}

	// Waits until a T is open, then frames more (e.g. for it to reach its idle frame).
	static T WaitFor<T>(Play play, int frames = 0) where T : FlashScreen
	{
		// Polls every 10 frames, at most 100 times (1000 frames). If T never opens it returns
		// null, and the caller's NotNull or Click assertion then fails.
		for (int i = 0; i < 100 && Play.Open<T>() == null; i++) play.Wait(10);
		play.Wait(frames);
		return Play.Open<T>();
	}

	static int GameOvers()
	{
		// A second GameOver call is caught here if it opens another screen instead of reusing the
		// open one.
		return ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_GAMEOVER_SCREEN);
	}

	static MovieClip Life(int i)
	{
		// The icons are named life0, life1, and so on. With hp lives, life(hp-1) is the last icon
		// shown.
		return (SK_Game.instance.ingame.visual.getChildByName("lifeBar") as MovieClip).getChildByName("life" + i) as MovieClip;
	}

	[Fact]
	public void HitBlinksThenDeathShowsGameOverOnce()
	{
		Play play = new Play("gameover-hit");
		play.StartRun();
		Hero h = SK_Game.instance.hero;
		while (h.isInvincible) play.Wait(10);
		int hp = (int)h.hp;
		// With 3 hp, one blow leaves 2: life2 hides and life1 stays visible.
		Blow(1);
		Assert.Equal(hp - 1, h.hp);
		Assert.True(h.isInvincible && h.isBlinking);
		Assert.False(Life(hp - 1).visible);
		Assert.True(Life(hp - 2).visible);
		// This blow lands while the first blow's blink is still on, so hp does not change.
		Blow(1);
		Assert.Equal(hp - 1, h.hp);

		Kill(play);
		// A kill whose gold is never picked up: the highscore is the gold gained alone.
		play.WaitFor(() => SK_Game.instance.enemyManager.numActive > 0, 600);
		((Enemy)SK_Game.instance.enemyManager.activeFactoryObjects[0]).Die();
		// Even 170 frames after the death the game over screen is not open yet, so it comes only
		// after a delay.
		play.Wait(170);
		Assert.Equal(0, GameOvers());
		Assert.NotNull(WaitFor<GameOverScreen>(play));
		Assert.Equal(SK_Game.instance.metaHero.goldGained, SK_GameProgress.getgameProgess().highscore);
		// GameOver is called again while its screen is already open, and the count must stay at
		// one.
		SK_Game.instance.GameOver();
		play.Wait(2);
		Assert.Equal(1, GameOvers());
	}

	[Fact]
	public void GameOverRecordsTheRunRanksUpAndCountsTheTotal()
	{
		Play play = new Play("gameover-screen");
		// After the erase, highscore, xp and gold total all start from zero, so this run's gold is
		// the whole of each.
		Erase(play);
		// Starts the count at 9 so that the game over of this run makes it 10.
		StatsStatic.getinstance().AddValue(StatsStatic.ID_GAME_PLAYED, 9);
		play.StartRun();
		SK_Game.instance.AddMoney(300);
		MetaHeroProgress run = SK_Game.instance.metaHero;
		Kill(play);
		WaitFor<GameOverScreen>(play);

		SK_GameProgress p = SK_GameProgress.getgameProgess();
		Assert.Equal(run.goldGained, p.highscore);
		Assert.Equal(run.goldGained, p.xp.upgradeValue);
		Assert.Equal(10, StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_PLAYED));
		string[] done = AchievementManager.getinstance().Encode().Split(AchievementManager.SEPARATOR);
		// These four trophies must be won by the time the game over screen shows.
		foreach (MetaTrophy t in new[] { MetaTrophyEnum.TROPHY_16, MetaTrophyEnum.TROPHY_17, MetaTrophyEnum.TROPHY_18, MetaTrophyEnum.TROPHY_19 })
			Assert.Contains(t.id.ToString(), done);
		// The progress is already written to slot 0 of the prefs when the screen opens, not just
		// when the game quits.
		Assert.Equal(p.Encode(), PlayerPrefs.GetString("Game_slot0"));
		play.Wait(40);
		// Forty frames later the run itself has been taken down.
		Assert.False(SK_Game.instance.isInit);

		RankUpScreen up = WaitFor<RankUpScreen>(play, 30);
		Assert.Equal(TextFactory.getinstance().GetMsg(SK_TextFactory.GetIdFromRank(2)), up.rankTxt.text);
		Assert.Contains("$50 ", up.startingGoldTxt.text);
		// Taps on the game over's buttons below the rank-up screen do not reach them.
		GameOverScreen over = Play.Open<GameOverScreen>();
		// The rank-up screen lies over the game over screen, so these two clicks reach neither
		// retry nor a close.
		play.Click(over, "retryBtn");
		play.Click(over, "retryBtn");
		Assert.NotEqual(FlashScreen.STATE_CLOSE, over.state);
		play.Click(up, "ok");
		string total = "$" + Utils.PutVirgules(p.goldTotal);
		// Waits up to 1000 frames for the total to show with thousands separators, for example
		// $1,234.
		for (int i = 0; i < 100 && over.goldTotalTxt.text != total; i++) play.Wait(10);
		Assert.Equal(total, over.goldTotalTxt.text);
		Assert.EndsWith("$" + Utils.PutVirgules(run.goldGained), over.highscoreTxt.text);
		// The first run after an erase always beats the empty highscore.
		Assert.True(over.panel.getChildByName("newHighScore").visible);
	}

	[Fact]
	public void RetryStartsANewRunAndMenuReturnsToTheTitle()
	{
		Play play = new Play("gameover-retry");
		play.StartRun();
		Kill(play);
		// The 40 extra frames let the screen reach a point where its buttons answer.
		play.Click(WaitFor<GameOverScreen>(play, 40), "retryBtn");
		play.Click(WaitFor<ControlsSelectScreen>(play), "ok");
		play.Wait(30);
		play.Click(Play.Open<ControlsScreen>(), "ok");
		play.Wait(30);
		Assert.Equal(0, GameOvers());
		Assert.False(SK_Game.instance.paused || SK_Game.instance.hero.IsDead());
		Assert.Equal(SK_Game.instance.hero.maxHp, SK_Game.instance.hero.hp);
		Assert.True(SK_Game.instance.ingame.visual.visible);

		Kill(play);
		play.Click(WaitFor<GameOverScreen>(play, 40), "menuBtn");
		Assert.NotNull(WaitFor<TitleScreen>(play));
		Assert.Equal(0, GameOvers());
	}

	[Fact]
	public void ProgressSurvivesARestartAndTheHigherHighscoreStays()
	{
		Play play = new Play("gameover-restart");
		Erase(play);
		// Sets the count to 2 so that after this run it is 3, which is checked again after the
		// restart.
		StatsStatic.getinstance().AddValue(StatsStatic.ID_GAME_PLAYED, 2);
		play.StartRun();
		SK_Game.instance.AddMoney(400);
		Kill(play);
		WaitFor<GameOverScreen>(play);
		SK_GameProgress p = SK_GameProgress.getgameProgess();
		int best = p.highscore, xp = (int)p.xp.upgradeValue;
		double kills = StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL);
		string trophies = AchievementManager.getinstance().Encode();
		Assert.Contains(MetaTrophyEnum.TROPHY_16.id.ToString(), trophies);

		// The restart reuses the same prefs file. Play clears the statics, so every value below
		// must come back from the save.
		play = play.Restart();
		p = SK_GameProgress.getgameProgess();
		Assert.Equal(best, p.highscore);
		Assert.Equal(xp, p.xp.upgradeValue);
		Assert.Equal(3, StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_PLAYED));
		Assert.Equal(kills, StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL));
		Assert.Equal(trophies, AchievementManager.getinstance().Encode());

		play.Wait(30);
		play.StartRun();
		Kill(play);
		GameOverScreen over = WaitFor<GameOverScreen>(play, 300);
		// This run adds no money of its own, so it gains less than the first run's 400 and more,
		// and the highscore must not drop.
		Assert.True(SK_Game.instance.metaHero.goldGained < best);
		Assert.EndsWith(Utils.PutVirgules(best), over.highscoreTxt.text);
		Assert.False(over.panel.getChildByName("newHighScore").visible);
		Assert.Equal(best, p.highscore);
		// xp adds up over runs, unlike the highscore, which keeps only the best.
		Assert.Equal(xp + SK_Game.instance.metaHero.goldGained, p.xp.upgradeValue);
	}
}
