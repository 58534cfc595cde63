using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RunTests
{
	static SK_Game G => SK_Game.instance;

	/// Runs frames keeping the hero alive with its own AddHp.
	static void Frames(Play play, int n)
	{
		for (int i = 0; i < n; i++)
		{
			if (G.hero.hp < 2) G.hero.AddHp(3);
			play.Wait(1);
		}
	}

	static double Stat(int id) => StatsStatic.getinstance().GetValue(id);

	/// The gold the HUD shows ("Cash : $1,234").
	static int Cash()
	{
		string cash = G.ingame.cashTxt.text;
		return int.Parse(cash.Substring(cash.IndexOf('$') + 1).Replace(",", ""));
	}

	[Fact]
	public void StartLoadsTheLevelAndPausesUntilTheControlsScreensAreDone()
	{
		Play play = new Play("run-start");
		play.Click(Play.Open<TitleScreen>(), "startBtn");
		play.Wait(60);
		Assert.True(G.isInit && G.paused);
		Assert.Same(AllMetaLevels.A1_Outside, G.metaLevel);
		Assert.Equal("LayerAction1", G.actionLayer.metaLayer.name);
		Assert.IsType<LevelEvent1>(G.levelEventManager.GetCurrentLevelEvent());
		Assert.Equal((512f, 384f, 3.0), (G.hero.px, G.hero.py, G.hero.hp));
		// The 1152-wide view stays inside the XML bounds 0..1536.
		Assert.Equal((576f, 384f), (G.camera.GetX(), G.camera.GetY()));
		Assert.True(G.ingame.visual.visible);

		play.Click(Play.Open<ControlsSelectScreen>(), "ok");
		play.Wait(60);
		Assert.True(G.paused);
		Assert.Equal(0, G.enemyManager.numActive);
		play.Click(Play.Open<ControlsScreen>(), "ok");
		play.Wait(60);
		Assert.False(G.paused);
		Assert.Null(Play.Open<ControlsScreen>());
		Assert.NotEqual(0, G.enemyManager.numActive);
	}

	[Fact]
	public void TheBoatSteersByMouseTouchJoystickAndTiltAndTheCameraFollowsInsideItsBounds()
	{
		Play play = new Play("run-steer").StartRun();
		PlayerLoop.MouseMove(940, 330);
		Frames(play, 500);
		// The mouse far right drives the boat right; the camera follows it to its right bound and
		// the boat stops 50 short of the view's edge.
		Assert.Equal(960f, G.camera.GetX());
		Assert.Equal(960f + 576 - 50, G.hero.px);
		// Turned back left, the boat faces left and its wake is mirrored to match.
		PlayerLoop.MouseMove(20, 330);
		Frames(play, 30);
		BoatView boat = (BoatView)typeof(Hero).GetField("_boatView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(G.hero);
		Assert.Equal((-1.0, -1.0), (boat.boat.scaleX, boat.waterFx.animation.scaleX));

		// On a phone, with the controls chosen on the controls screen (the host is reset each run).
		foreach (string controls in new[] { "touch", "joystick", "acc" })
		{
			play = new Play("run-steer-" + controls).StartRun(controls);
			Application.platform = RuntimePlatform.Android;
			if (controls == "touch") PlayerLoop.MouseDown(700, 450);
			if (controls == "joystick") PlayerLoop.MouseDown(225, 605); // the joystick's zone, low right
			if (controls == "acc") Input.acceleration = new Vector3(-0.3f, -0.3f, 0);
			Frames(play, 60);
			// Each steers the boat down and right; the touch is the mouse held down.
			Assert.True(G.hero.px > 600 && G.hero.py > 430, controls + " " + G.hero.px + "," + G.hero.py);
			Assert.True(G.camera.GetX() > 576 && G.camera.GetY() > 384);
		}
	}

	static List<Ammo> HeroShots()
	{
		List<Ammo> shots = new List<Ammo>();
		for (int i = 0; i < G.ammoManager.numActive; i++)
			if (G.ammoManager.activeFactoryObjects[i] is Ammo a && a.owner == G.hero) shots.Add(a);
		return shots;
	}

	[Fact]
	public void TheHeroFiresByItselfAtTheNearestEnemyWithItsWeaponLevel()
	{
		Play play = new Play("run-fire").StartRun();
		while (G.enemyManager.numActive == 0) Frames(play, 1);
		List<Ammo> before = HeroShots();
		while (HeroShots().TrueForAll(before.Contains)) Frames(play, 1);
		Ammo shot = HeroShots().Find(a => !before.Contains(a));
		Actor target = G.enemyManager.GetNearestEnemy((int)G.hero.px, (int)G.hero.py);
		Assert.IsType<HeroAmmo>(shot);
		Assert.Equal(1, shot.dmg);
		Assert.InRange(Mathf.Sqrt(shot.vx * shot.vx + shot.vy * shot.vy), 9.5f, 11);
		Assert.True(shot.vx * (target.px - shot.px) + shot.vy * (target.py - shot.py) > 0);

		// Weapon level 3 (an item of weapon 2): main shots of 3, side shots of 1, faster.
		G.metaHero.gold = 1000;
		Assert.True(G.metaHero.Buy2(ModelItemEnum.ITEM_WEAPON_2));
		before = HeroShots();
		Frames(play, 30);
		List<Ammo> shots = HeroShots().FindAll(a => !before.Contains(a));
		Assert.Contains(3f, shots.ConvertAll(a => a.dmg));
		Assert.Contains(1f, shots.ConvertAll(a => a.dmg));
		Assert.True(shots.TrueForAll(a => a.vx * a.vx + a.vy * a.vy > 11 * 11));
	}

	/// Points the mouse at a level point (the screen is the 1152-wide view shrunk to 960).
	static void MouseAt(float px, float py)
	{
		PlayerLoop.MouseMove((px - G.camera.GetX()) / 1.2f + 480, (py - G.camera.GetY()) / 1.2f + 320);
	}

	[Fact]
	public void EnemiesOfSeveralKindsSpawnShootAndDieToTheShotsCountingKillsAndDroppingCoins()
	{
		Play play = new Play("run-enemies").StartRun();
		double kills = Stat(StatsStatic.ID_KILL);
		HashSet<string> spawned = new HashSet<string>(), died = new HashSet<string>(), shooters = new HashSet<string>();
		int deaths = 0, explosions = 0;
		SK_EnemyManager enemies = (SK_EnemyManager)G.enemyManager;
		for (int f = 0; f < 4000; f++)
		{
			// The gunboats (the last ones come late in a run) join near the boat.
			if (f == 3000)
			{
				int x = (int)G.hero.px, y = (int)G.hero.py - 200;
				foreach (MetaMKActor meta in new[] { enemies.CreateMetaEnemy3(x - 200, y), enemies.CreateMetaEnemy4(x, y), enemies.CreateMetaEnemy5(x + 200, y) })
					enemies.CreateActor(meta);
			}
			// The mouse follows the first coin, else circles the middle of the level.
			Actor coin = G.itemManager.numActive > 0 ? (Actor)G.itemManager.activeFactoryObjects[0] : null;
			if (coin != null) MouseAt(coin.px, coin.py);
			else MouseAt(768 + 300 * (float)System.Math.Cos(f / 200.0), 768 + 300 * (float)System.Math.Sin(f / 200.0));
			List<Enemy> live = new List<Enemy>();
			for (int i = 0; i < G.enemyManager.numActive; i++) live.Add((Enemy)G.enemyManager.activeFactoryObjects[i]);
			Frames(play, 1);
			foreach (Enemy e in live)
			{
				spawned.Add(e.GetType().Name);
				if (e.isInit || e.hp > 0 || e is Boss) continue;
				died.Add(e.GetType().Name);
				deaths++;
			}
			for (int i = 0; i < G.ammoManager.numActive; i++)
				if (((Ammo)G.ammoManager.activeFactoryObjects[i]).owner is Enemy e) shooters.Add(e.GetType().Name);
			for (int i = 0; i < G.gameEffectManager.numActive; i++)
				if (G.gameEffectManager.activeFactoryObjects[i] is ExplosionBranch) explosions++;
			// The run's first 3000 frames: sharks of both kinds and coins in the HUD.
			if (f == 2999)
			{
				Assert.Subset(died, new HashSet<string> { "Enemy1", "Enemy2" });
				Assert.InRange(Cash(), 1, G.metaHero.gold);
				MovieClip bar = (MovieClip)G.ingame.timeBar.getChildByName("bar");
				Assert.Equal(bar.x + bar.width - 1, G.ingame.timeBar.getChildByName("barEdge").x);
			}
		}
		Assert.Equal(kills + deaths, Stat(StatsStatic.ID_KILL));
		Assert.NotEqual(0, explosions);
		Assert.Subset(shooters, new HashSet<string> { "Enemy3", "Enemy4", "Enemy5" });
	}

	[Fact]
	public void AnEnemyOutOfTheViewIsRemovedEvenUnseenSoTheBossComes()
	{
		Play play = new Play("run-boss-comes").StartRun();
		SK_EnemyManager enemies = (SK_EnemyManager)G.enemyManager;
		// The view moved away from an enemy before it came in: it sails on away from the view.
		int x = (int)G.camera.GetX(), y = (int)G.camera.GetYUpBorder(G.actionLayer) - 150;
		MetaBehavior away = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ENEMY_1, new float[] { x, y - 1000 });
		Enemy lost = (Enemy)enemies.CreateActor(enemies.CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY1, x, y, 0, 0, 2, away));
		// One kill short of the first boss.
		((LevelEvent1)G.levelEventManager.GetCurrentLevelEvent()).metaBossSpawn.upgradeValue = 49;
		for (int i = 0; i < 3000 && enemies.GetNbActiveById(SK_EnemyFactory.ID_BOSS1) == 0; i++) Frames(play, 1);
		Assert.False(lost.isInit);
		Assert.Equal(1, enemies.GetNbActiveById(SK_EnemyFactory.ID_BOSS1));
	}

	static List<Actor> Items()
	{
		List<Actor> items = new List<Actor>();
		for (int i = 0; i < G.itemManager.numActive; i++) items.Add((Actor)G.itemManager.activeFactoryObjects[i]);
		return items;
	}

	/// Runs frames with the mouse on the level point (x, y) (or on the boat when x is NaN) until
	/// done() or n frames.
	static void Steer(Play play, float x, float y, int n, System.Func<bool> done = null)
	{
		for (int i = 0; i < n && (done == null || !done()); i++)
		{
			if (float.IsNaN(x)) MouseAt(G.hero.px, G.hero.py);
			else MouseAt(x, y);
			Frames(play, 1);
		}
	}

	[Fact]
	public void CoinsGlideAndAreMagnetedHpItemsHealToTheMaxTheTreasureIsShownAndPays()
	{
		Play play = new Play("run-items").StartRun();
		SK_ItemManager items = (SK_ItemManager)G.itemManager;
		float hx = G.hero.px, hy = G.hero.py;
		items.SpawnCashFor(31, (int)hx + 80, (int)hy);
		List<Actor> coins = Items().FindAll(a => a is CashBonus1 || a is CashBonus2 || a is CashBonus3);
		Assert.Equal(3, coins.Count);
		Steer(play, float.NaN, 0, 60);
		// Without a magnet (level 1) the coins glide from where they fell and wait.
		Assert.True(coins.TrueForAll(c => c.isInit && (c.px != hx + 80 || c.py != hy) && c.px - hx >= 25));

		// A magnet item (level 3: 150 pixels) pulls them in; they pay 25 + 5 + 1, shown in the HUD.
		G.metaHero.gold = 1000;
		Assert.True(G.metaHero.Buy2(ModelItemEnum.ITEM_MONEY_2));
		Steer(play, float.NaN, 0, 200, () => !coins.Exists(c => c.isInit));
		Assert.True(G.metaHero.gold >= 781);
		Steer(play, float.NaN, 0, 60);
		Assert.InRange(Cash(), 781, G.metaHero.gold);

		// Two hp items at 2 of 3 hp heal up to 3.
		G.hero.hp = 2;
		items.SpawnHpIfCan((int)G.hero.px + 60, (int)G.hero.py);
		items.SpawnHpIfCan((int)G.hero.px - 60, (int)G.hero.py);
		List<Actor> hpItems = Items().FindAll(a => a is HpItem);
		Assert.Equal(2, hpItems.Count);
		Steer(play, float.NaN, 0, 200, () => !hpItems.Exists(c => c.isInit));
		Assert.Equal(3, G.hero.hp);

		// A treasure out of view: the HUD arrow shows; shot, it pays 20 a level times the loot boost.
		SK_EnemyManager enemies = (SK_EnemyManager)G.enemyManager;
		Enemy treasure = (Enemy)enemies.CreateActor(enemies.CreateMetaTreasure((int)G.camera.GetX() + 900, (int)G.camera.GetY()));
		Steer(play, float.NaN, 0, 20);
		Assert.True(G.ingame.treasureView.visual.visible);
		List<Actor> before = Items();
		Steer(play, treasure.px, treasure.py, 1500, () => { if (treasure.isInit) before = Items(); return !treasure.isInit; });
		Assert.Equal(0, treasure.hp);
		int paid = 0;
		foreach (Actor c in Items().FindAll(a => !before.Contains(a))) paid += c is CashBonus3 ? 25 : c is CashBonus2 ? 5 : c is CashBonus1 ? 1 : 0;
		Assert.True(paid >= 40);
		Steer(play, float.NaN, 0, 60);
		Assert.False(G.ingame.treasureView.visual.visible);

		// Left alone, a treasure goes after 900 frames.
		treasure = (Enemy)enemies.CreateActor(enemies.CreateMetaTreasure((int)G.camera.GetX() - 900, (int)G.camera.GetY()));
		Steer(play, float.NaN, 0, 899);
		Assert.True(treasure.isInit);
		Steer(play, float.NaN, 0, 2);
		Assert.False(treasure.isInit);
	}

	[Fact]
	public void PlayTimeCountsSecondsAndGivesTheTimeTrophies()
	{
		Play play = new Play("run-time").StartRun();
		double sec = Stat(StatsStatic.ID_SEC_PLAYED);
		while (Stat(StatsStatic.ID_SEC_PLAYED) == sec) Frames(play, 1);
		sec++;
		// One second is 60 frames at 60 fps.
		Frames(play, 3 * 60);
		Assert.Equal(sec + 3, Stat(StatsStatic.ID_SEC_PLAYED));
		StatsStatic.getinstance().AddValue(StatsStatic.ID_SEC_PLAYED, 15 * 60 - 1 - Stat(StatsStatic.ID_SEC_PLAYED));
		Assert.False(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_20));
		Frames(play, 60);
		Assert.True(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_20));
		Assert.False(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_21));
	}

	[Fact]
	public void TheGameSpeedFollowsTheFrameTimeUpToFourSteps()
	{
		Play play = new Play("run-speed").StartRun();
		Time.deltaTime = 1f / 30;
		Frames(play, 20);
		Ammo shot = HeroShots()[HeroShots().Count - 1];
		float x = shot.px, y = shot.py;
		Frames(play, 1);
		// A 30 fps frame moves the shot two 60 fps steps.
		Assert.Equal(x + 2 * shot.vx, shot.px, 3);
		Assert.Equal(y + 2 * shot.vy, shot.py, 3);
		Time.deltaTime = 1;
		Frames(play, 1);
		Assert.Equal(4, G.speedManager.GetSpeed());
	}
}
