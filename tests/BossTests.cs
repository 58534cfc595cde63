// Issue #6: boss waves, boss deaths and the game completed, played from the start.
using System;
using UnityEngine;
using Xunit;

public class BossTests
{
	static SK_Game G => SK_Game.instance;
	static LevelEvent1 Ev => G.levelEventManager.GetCurrentLevelEvent() as LevelEvent1;

	/// <summary>Title → start → controls → the level running, on a new prefs file. completed: the
	/// player finished the game in an earlier run (trophy 9).</summary>
	static Play Begin(string name, bool completed = false)
	{
		Play play = new Play(name);
		play.Wait(30);
		if (completed) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_9);
		return play.StartRun();
	}

	static Boss BossOf()
	{
		for (int i = 0; i < G.enemyManager.numActive; i++)
			if (G.enemyManager.activeFactoryObjects[i] is Boss b) return b;
		return null;
	}

	/// <summary>Runs frames until done; the hero is kept alive (never below 2 hp).</summary>
	static void Until(Play play, Func<bool> done, int max = 4000)
	{
		for (int i = 0; !done(); i++)
		{
			Assert.True(i < max, "timed out");
			if (G.hero.hp < 2) G.hero.hp = 2;
			play.Wait(1);
		}
	}

	/// <summary>Puts the boss track one kill short of xp; the next regular kill queues the boss.</summary>
	static Boss Reach(Play play, int xp)
	{
		Ev.metaBossSpawn.upgradeValue = xp - 1;
		Until(play, () => Ev.readyToCreateBoss);
		int n = G.enemyManager.numActive;
		Until(play, () =>
		{
			if (BossOf() != null) return true;
			Assert.True(G.enemyManager.numActive <= n); // no regular enemy comes any more
			n = G.enemyManager.numActive;
			return false;
		});
		Assert.Equal(0, n); // the boss waited for the field to be clear
		return BossOf();
	}

	/// <summary>The final boss reached and its first form (Boss3) killed: Boss4, left at 1 hp.</summary>
	static Boss Boss4AtOneHp(Play play)
	{
		Boss b = Reach(play, 250);
		Until(play, () => !b.intro);
		b.hp = 1;
		Until(play, () => BossOf() is Boss4);
		b = BossOf();
		b.hp = 1;
		return b;
	}

	static void UntilShown(Play play, MetaTrophy t)
	{
		Assert.True(AchievementManager.getinstance().IsBestowed(t));
		string desc = TextFactory.getinstance().GetMsg(t.descId);
		Until(play, () => (Play.Open<AchPopupScreen>()?.panel.getChildByName("achDesc") as TextField)?.text == desc, 1000);
	}

	/// <summary>Points the mouse (the hero's control) at the level point (x, y).</summary>
	static void Steer(float x, float y)
	{
		PlayerLoop.MouseMove(480 + (x - G.camera.GetX()) * 960 / G.metaGame.width, 320 + (y - G.camera.GetY()) * 640 / G.metaGame.height);
	}

	static int Items(int id) => G.itemManager.GetNbActiveById(id);

	static int Ammo(Actor owner)
	{
		int n = 0;
		for (int i = 0; i < G.ammoManager.numActive; i++)
			if ((G.ammoManager.activeFactoryObjects[i] as Ammo).owner == owner as IHeurtableContainer) n++;
		return n;
	}

	[Fact]
	public void KillsStopTheWavesAndBringEachBossWithWarningMusicAndBar()
	{
		Play play = Begin("boss-waves");
		int[] xp = { 50, 125, 250 };
		Type[] types = { typeof(Boss1), typeof(Boss2), typeof(Boss3) };
		MetaTrophy[] trophies = { MetaTrophyEnum.TROPHY_6, MetaTrophyEnum.TROPHY_7, MetaTrophyEnum.TROPHY_8 };
		double barShown = 0;
		for (int stage = 0; stage < 3; stage++)
		{
			// The boss bar hides (slides 200 down) when a boss dies and comes back with the next.
			double barHidden = G.ingame.bossBar.y;
			if (stage > 0) Assert.Equal(barShown + 200, barHidden);
			Boss b = Reach(play, xp[stage]);
			Assert.IsType(types[stage], b);
			Assert.Equal(stage + 2, Ev.metaBossSpawn.crntLevel);
			Assert.Equal(stage == 1 ? 7 : 1, G.enemyManager.numActive); // Boss2 brings its six sharks
			WarningScreen warn = Play.Open<WarningScreen>();
			Assert.Equal(stage == 2, warn.finalBoss.visible);
			Assert.Equal(stage != 2, warn.warning.visible);
			Assert.Equal(SK_SfxFactory.ID_BOSS, Jukebox.getinstance().currentMusicId);
			Assert.Null(G.camera.followed);
			// The intro slides it in from above the view; the hero holds its fire meanwhile.
			Assert.True(b.intro && b.py < G.camera.GetYUpBorder(b.layer));
			double hp = b.hp;
			Until(play, () => !b.intro);
			Assert.Equal(hp, b.hp);
			Assert.True(b.py > G.camera.GetYUpBorder(b.layer));
			float x = b.px, y = b.py;
			Until(play, () => Ammo(b) > 0);
			Assert.True(b.px != x || b.py != y);
			Assert.True(G.ingame.bossBar.y < barHidden);
			b.hp = 1;
			Until(play, () => b.isDying);
			barShown = G.ingame.bossBar.y;
			UntilShown(play, trophies[stage]);
			Until(play, () => BossOf() != b);
		}
		// Boss3's death brings Boss4 where it died, with no intro, warning or new music.
		Boss b4 = BossOf();
		Assert.IsType<Boss4>(b4);
		Assert.False(b4.intro);
		Assert.Null(Play.Open<WarningScreen>());
		Assert.Equal(SK_SfxFactory.ID_BOSS, Jukebox.getinstance().currentMusicId);
		Assert.Null(G.camera.followed);
		Until(play, () => Ammo(b4) > 0);
	}

	[Fact]
	public void BossDeathExplodesDropsGoldAndHpAndBestowsItsTrophies()
	{
		Play play = Begin("boss-death");
		AchievementManager ach = AchievementManager.getinstance();
		Boss b = Reach(play, 50);
		G.hero.hp = 2; // hurt by the waves: the boss leaves an HP item
		// Downing Boss1 gives trophy 6, and trophy 12 if the boss never hit the hero.
		Until(play, () => !b.intro);
		b.hp = 1;
		Until(play, () => b.isDying);
		Assert.True(ach.IsBestowed(MetaTrophyEnum.TROPHY_6));
		Assert.Equal(!b.playerGotHit, ach.IsBestowed(MetaTrophyEnum.TROPHY_12));
		// 15 staged explosions, one every 18 frames; the hero holds its fire till the boss is gone.
		int frames = 0, left = b.numExplosion;
		Until(play, () =>
		{
			if (BossOf() == null) return true;
			Assert.True(b.numExplosion <= left && !Ev.canHeroShoot);
			left = b.numExplosion;
			frames++;
			return false;
		});
		Assert.Equal(0, left);
		Assert.True(frames >= 15 * 18);
		Assert.Equal(4, Items(SK_ItemFactory.ID_ITEM_CASH3));
		Assert.Equal(1, Items(SK_ItemFactory.ID_ITEM_CASH2));
		Assert.Equal(1, Items(SK_ItemFactory.ID_ITEM_HP));
		Assert.Same(G.hero, G.camera.followed);
		Assert.Equal(SK_SfxFactory.ID_MUSIC_INGAME, Jukebox.getinstance().currentMusicId);
		// The hero sails over the boss's drops and banks its gold (4 x 25 + 5); regular enemies come
		// back and count again.
		double gold = G.metaHero.gold;
		Actor[] drops = new Actor[G.itemManager.numActive];
		Array.Copy(G.itemManager.activeFactoryObjects, drops, drops.Length);
		Until(play, () =>
		{
			Actor d = Array.Find(drops, a => a.isInit);
			if (d != null) Steer(d.px, d.py);
			return d == null && Ev.metaBossSpawn.upgradeValue > 50;
		});
		Assert.True(G.metaHero.gold >= gold + 105);

		// The hero runs into Boss2's sharks: trophy 7 without the no-hit 13; they blow up with it.
		b = Reach(play, 125);
		Until(play, () => !b.intro);
		Until(play, () => { Steer(b.px, b.py); return b.playerGotHit; });
		b.hp = 1;
		Until(play, () => b.isDying);
		Assert.Equal(1, G.enemyManager.numActive);
		Assert.True(ach.IsBestowed(MetaTrophyEnum.TROPHY_7));
		Assert.False(ach.IsBestowed(MetaTrophyEnum.TROPHY_13));
	}

	[Fact]
	public void FirstBoss4KillCompletesTheGameThenCreditsThenPlayResumes()
	{
		Play play = Begin("boss-completed");
		Boss b = Boss4AtOneHp(play);
		Until(play, () => b.isDying);
		UntilShown(play, MetaTrophyEnum.TROPHY_9);
		Until(play, () => Play.Open<GameCompletedScreen>() != null);
		Assert.True(G.paused);
		Assert.Same(G.hero, G.camera.followed);
		Assert.Equal(SK_SfxFactory.ID_MUSIC_UI, Jukebox.getinstance().currentMusicId);
		GameCompletedScreen gc = Play.Open<GameCompletedScreen>();
		float x = G.hero.px;
		int n = G.enemyManager.numActive;
		Until(play, () => gc.animation.currentFrame >= 180);
		Assert.True(x == G.hero.px && n == G.enemyManager.numActive);
		play.Click(gc, "ok");
		Until(play, () => Play.Open<CreditsScreen>() != null);
		Assert.Null(Play.Open<GameCompletedScreen>());
		Assert.True(G.paused);
		play.Wait(30);
		play.Click(Play.Open<CreditsScreen>(), "back");
		Until(play, () => Play.Open<CreditsScreen>() == null);
		Assert.False(G.paused);
		Assert.Equal(SK_SfxFactory.ID_MUSIC_INGAME, Jukebox.getinstance().currentMusicId);
		Until(play, () => G.enemyManager.numActive > 0);
	}

	[Fact]
	public void Boss4KillAfterTheGameWasCompletedOnlyResumesTheLevel()
	{
		// A player who completed the game in an earlier run (trophy 9) meets Boss4 again.
		Play play = Begin("boss-again", true);
		Boss b = Boss4AtOneHp(play);
		Until(play, () => BossOf() == null);
		play.Wait(1);
		Assert.Null(Play.Open<GameCompletedScreen>());
		Assert.False(G.paused);
		Assert.Equal(SK_SfxFactory.ID_MUSIC_INGAME, Jukebox.getinstance().currentMusicId);
	}
}
