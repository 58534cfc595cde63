/*
 * Runs the level. SK_LevelEvent exposes player 1 as the hero. LevelEvent1 spawns enemies and
 * treasure on timers and counts non-treasure kills in a MetaUpgrade to move through boss stages.
 * When a stage is reached, it prepares the boss metadata and stops normal spawning. Once the field
 * is empty and a short wait has passed, SpawnBoss creates the boss. onBossDead then either chains
 * Boss3 into Boss4 or returns to normal play; the first Boss4 kill shows a completion screen and
 * pauses until that screen's callback runs afterMsg.
 */
using System;
using UnityEngine;

using WELMEZOCommonIOS;

using UnityScript.Lang;

using Boo.Lang;

[Serializable]
public class SK_LevelEvent : LevelEvent
{
	public override Hero hero
	{
		get { return context.GetPlayer1() as Hero; }
	}
}

[Serializable]
public class LevelEvent1 : SK_LevelEvent
 {
	/// <summary>
	/// Countdown to the next regular enemy spawn.
	/// </summary>
	private float _enemyFrame;
	private float _treasureFrame;
	private float _bossFrame;
	
	/// <summary>
	/// Its upgradeValue counts kills, and crntLevel is the current boss stage that picks enemy
	/// mixes and bosses.
	/// </summary>
	private MetaUpgrade _metaBossSpawn;
	
	private bool _isInBoss;
	private bool _readyToCreateBoss;
	
	/// <summary>
	/// Frames to wait, once the field is clear, before a prepared boss appears.
	/// </summary>
	private float _waitForBoss = 60;
	
	private MetaMKActor _metaBoss;
	
	private Boss _boss;
	
	private bool _hasCompletedGame;
	
	private GameEffect _backGround;
	
	private bool _hasKillLastBoss;
	
	override public void Init (MetaObject metaLevelEvent, Game context)
	{
		base.Init(metaLevelEvent, context);
		_metaBossSpawn = new MetaUpgrade(MiscConstants.GetBossSpawnArray());
		
		_enemyFrame = 30;
		_treasureFrame = 30 * 40; // 40 seconds
		_bossFrame = 30 * 10     ; // 10 seconds
		
		_isInBoss = false;
		
		_metaBossSpawn.upgradeValue = 0;
		_readyToCreateBoss = false;
		
		_metaBoss = null;
		_boss = null;
		
		_hasCompletedGame = AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_9);
		
		_backGround = context.gameEffectManager.CreateStaticFx( SK_AnimationFactory.ID_LEVELDUMMY, GameEffectContainerId.BELOW, 0, 0, context.actionLayer.metaLayer, -1, true);
		_backGround.cameraCanControlMe = false;
		
		_hasKillLastBoss = false;
		
		_waitForBoss = 60;
	}
	
	
	override public void UpdateLevel (Game context)
	{
		
		base.UpdateLevel(context);
		
		if(context.paused)
			return;
		
		// Regular spawning runs only outside boss phases and while fewer than 10 enemies are
		// active.
		if(!_isInBoss && !_readyToCreateBoss && context.enemyManager.numActive < 10)
		{
			_enemyFrame -= context.speedManager.GetSpeed();
			// The timer drains once per update with 2 to 9 enemies, twice with exactly one, and
			// three times with none. At speed 1 with no enemies, a 30-frame wait takes 10 updates.
			if(context.enemyManager.numActive <= 1)
				_enemyFrame -= context.speedManager.GetSpeed();
			
			if(context.enemyManager.numActive <= 0)
				_enemyFrame -= context.speedManager.GetSpeed();
		
			if(_enemyFrame <= 0)
			{
				CreateRandomEnemy1();
				
				_enemyFrame = 30;
			}
			
			// The treasure timer runs only while no treasure enemy is alive. The first wait is
			// 1200 frames, later ones 300.
			if(context.enemyManager.GetNbActiveById(SK_EnemyFactory.ID_ENEMY_TREASURE) <= 0)
			{
				_treasureFrame -= context.speedManager.GetSpeed();
				if(_treasureFrame <= 0)
				{
					CreateTeasure();
					_treasureFrame = 300;
				}
			}
			
		}
		
		// A prepared boss waits for every enemy to be gone, then for _waitForBoss frames.
		if(_readyToCreateBoss && context.enemyManager.numActive <= 0)
		{
			if(_waitForBoss > 0)
				_waitForBoss -= context.speedManager.GetSpeed();
			else
			{
				SpawnBoss();
				_waitForBoss = 60;
			}
		}
	}
	
	
	private void CreateTeasure ()
	{
		// Starts at the camera position, which is in view, so the loop picks at least one random
		// point in the 100 to 1300 range and keeps picking until the point is outside the view
		// with 50 margins.
		int px = (int)context.camera.GetX();
		int py = (int)context.camera.GetY();
		while(context.camera.IsCoordInFieldOfView(px, py, context.actionLayer, 50, 50))
		{
			px = (int)((Math.random() * 1200) + 100);
			py = (int)((Math.random() * 1200) + 100);
		}
		
		MetaMKActor metaData = null;
		
		metaData = (context.enemyManager as SK_EnemyManager).CreateMetaTreasure(px, py);


		context.enemyManager.CreateActor(metaData);
	}
	
	private void CreateRandomEnemy1 ()
	{
		LevelLayer currLayer = context.actionLayer;
		
		int px;
		int py;
		
		// Half the time the enemy enters on the top or bottom edge, anywhere across 960 units from
		// the left border. Otherwise it enters on the left or right edge, anywhere across 640
		// units from the upper border.
		if(Math.random() * 100 < 50)
		{
			px = (int)(Math.random() * (960) + context.camera.GetXLeftBorder(currLayer));
			py = (int)(Math.random() * 100 >= 50 ? context.camera.GetYDownBorder(currLayer) : context.camera.GetYUpBorder(currLayer));
		}
		else
		{
			px = (int)(Math.random() * 100 >= 50 ? context.camera.GetXRightBorder(currLayer) : context.camera.GetXLeftBorder(currLayer));
			py = (int)(Math.random() * (640) + context.camera.GetYUpBorder(currLayer));
		}
		
		MetaMKActor metaData = null;
			
		var rand = Math.random();
		
		// Enemy mixes by stage, as cumulative thresholds on rand. Stage 1: 40% type 1, 40% type 2,
		// and the last 20% gives type 3 only past half the stage.
		int crntLevel = _metaBossSpawn.crntLevel;
		if(crntLevel == 1)
		{
			if(rand < 0.4f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy1(px, py);
			else if(rand < 0.8f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy2(px, py);
			else if(_metaBossSpawn.lvlProgressPrct > 0.5f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy3(px, py);
		}
		else if(crntLevel == 2)
		{
			// Stage 2: 15% type 1, 25% type 2, 40% type 3, and the last 20% gives type 4 only past
			// half the stage; otherwise nothing spawns.
			if(rand < 0.15f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy1(px, py);
			else if(rand < 0.4f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy2(px, py);
			else if(rand < 0.8f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy3(px, py);
			else if(_metaBossSpawn.lvlProgressPrct > 0.5f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy4(px, py);
		}
		else if(crntLevel == 3)
		{
			// Stage 3: 10% type 1, 15% type 2, 50% type 3, 25% type 4.
			if(rand < 0.1f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy1(px, py);
			else if(rand < 0.25f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy2(px, py);
			else if(rand < 0.75f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy3(px, py);
			else
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy4(px, py);
		}
		else if(crntLevel == 4 || crntLevel == 5)
		{
			// Stages 4 and 5: 5% type 1, 10% type 2, 35% type 3, 30% type 4, 20% type 5. Any other
			// stage spawns nothing.
			if(rand < 0.05f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy1(px, py);
			else if(rand < 0.15f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy2(px, py);
			else if(rand < 0.5f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy3(px, py);
			else if(rand < 0.8f)
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy4(px, py);
			else
				metaData = (context.enemyManager as SK_EnemyManager).CreateMetaEnemy5(px, py);
		}
		
		if(metaData != null)
		{
			// At most two of one enemy type are alive at once; extra metadata and its behavior go
			// back to MetaManager instead of being spawned.
			if(context.enemyManager.GetNbActiveById(metaData.instanceType) >= 2)
			{
			 	if(metaData.metaBehavior != null)
					MetaManager.getinstance().DestroyMetaData(metaData.metaBehavior);
				
				MetaManager.getinstance().DestroyMetaData(metaData);
			}
			else
				context.enemyManager.CreateActor(metaData);
		}

	}
	
	virtual public void SpawnBoss ()
	{
		
		// Clears camera following while a boss is active.
		context.camera.SetDynamicFollow(null);
		
		_boss = context.enemyManager.CreateActor(_metaBoss) as Boss;
		(context as SK_Game).ingame.RefreshBossBar(_boss);
		
		_isInBoss = true;
		_readyToCreateBoss = false;
		_metaBoss = null;
		
		// Boss4 comes straight after Boss3, so it skips the intro, warning screen and music
		// change.
		if(!(_boss is Boss4))
		{
			_boss.ShowIntro();
			
			// warning animation
			WarningScreen warn = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_WARNING_SCREEN) as WarningScreen;
			// The warning screen is flagged final only for Boss3.
			warn.SetFinalBoss(null != (_boss as Boss3));
			// warning sound
			Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_BOSS);
		}
		
	}
	
	virtual public void onBossDead(Enemy boss)
	{
		_isInBoss = false;
		_boss = null;
		
		// Killing Boss3 creates Boss4 where Boss3 died and spawns it at once, keeping the boss
		// phase going.
		if(boss is Boss3)
		{
			_metaBoss = (context.enemyManager as SK_EnemyManager).CreateMetaBoss4( (int)boss.px, (int)boss.py );
			ScreenManager.getinstance().CreateFlashScreen(0xFFFFFF, 18);
			SpawnBoss();
		}
		else
		{
			context.camera.SetDynamicFollow((context as SK_Game).hero);
			
			// Only the first Boss4 kill, tracked by trophy 9 at Init, shows the completion screen.
			// The game stays paused until that screen's callback runs afterMsg.
			if(!_hasCompletedGame && boss is Boss4)
			{
				_hasCompletedGame = true;
				GameCompletedScreen completedScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_GAME_COMPLETED_SCREEN) as GameCompletedScreen;
				completedScreen.callback = new Callback(new AfterMsgCall(this), this, null);
				
				ScreenManager.getinstance().CreateFlashScreen(0xFFFFFF, 120);
				
				context.Pause(true);
			}
			else
			{
				Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_INGAME);
				ScreenManager.getinstance().CreateFlashScreen(0xFFFFFF, 18);
				
			}
			
			if(boss is Boss4)
				_hasKillLastBoss = true;
		}
		
		// Delays the next regular spawn to 180 frames after a boss fight.
		_enemyFrame = 180;
		
		(context as SK_Game).ingame.Refresh();
		
	}
	
	private void afterMsg ()
	{
		context.Pause(false);
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_INGAME);
	}
	
	/// <summary>
	/// Wraps afterMsg as an ICallable so the completion screen's callback can run it.
	/// </summary>
	private class AfterMsgCall : ICallable
	{
		private LevelEvent1 _owner;
		
		public AfterMsgCall (LevelEvent1 owner)
		{
			_owner = owner;
		}
		
		public object Call (object[] args)
		{
			_owner.afterMsg();
			return null;
		}
	}
	
	virtual public void onEnemyDead(Enemy enemy)
	{
		// Only non-treasure kills outside boss phases count, and only until the stage counter is
		// maxed.
		if(!_isInBoss && !_readyToCreateBoss && !(enemy is EnemyTreasure) && !_metaBossSpawn.isMaxed)
		{
			int oldLvl = _metaBossSpawn.crntLevel;
			
			_metaBossSpawn.upgradeValue ++;
			
			// A stage change prepares that stage's boss at the camera position and pauses regular
			// spawning.
			if(oldLvl < _metaBossSpawn.crntLevel )
			{
				// refresh boss
				int bossLvl = _metaBossSpawn.crntLevel;
				
				if( bossLvl == 2 )
					_metaBoss = (context.enemyManager as SK_EnemyManager).CreateMetaBoss1( (int)context.camera.GetX(), (int)context.camera.GetY() );
				else if( bossLvl == 3 )
					_metaBoss = (context.enemyManager as SK_EnemyManager).CreateMetaBoss2( (int)context.camera.GetX(), (int)context.camera.GetY() );
				else if( bossLvl == 4 )
					_metaBoss = (context.enemyManager as SK_EnemyManager).CreateMetaBoss3( (int)context.camera.GetX(), (int)context.camera.GetY() );
				else if( bossLvl == 5 )
				{
					// Stage 5 reuses Boss3 and sets the kill count to GetXpNeeded(4).
					_metaBoss = (context.enemyManager as SK_EnemyManager).CreateMetaBoss3( (int)context.camera.GetX(), (int)context.camera.GetY() );
					_metaBossSpawn.upgradeValue = _metaBossSpawn.GetXpNeeded(4);
				}
					
				_readyToCreateBoss = true;
			}
			
			(context as SK_Game).ingame.RefreshTime();
		}
	}
	
	
	virtual public void onHeroGetHit ()
	{
		if(_boss != null)
			_boss.playerGotHit = true;
	}

	virtual public bool canHeroShoot
	{
		// Shooting is blocked during a boss intro or death. _isInBoss is checked first, so _boss
		// is read only while a boss is set.
		get { return !(_isInBoss && (_boss.intro || _boss.isDying)); }
	}
	
	virtual public bool canPause
	{
		get { return !(_isInBoss && _boss.isDying); }
	}
	
	
	virtual public MetaUpgrade metaBossSpawn
	{
		get { return _metaBossSpawn; }
	}
	
	virtual public bool readyToCreateBoss
	{
		get { return _readyToCreateBoss; }
	}
	
	virtual public bool hasCompletedGame
	{
		get { return _hasCompletedGame; }
		set { _hasCompletedGame = value; }
	}
	
	virtual public float getStoryProgress
	{
		get
		{
			if(_hasKillLastBoss)
				return 1;
			
			// Each completed stage adds 0.33, plus 0.33 times the progress inside the current
			// stage. For example, stage 2 at half progress gives 0.33 + 0.165 = 0.495. The value
			// is capped at 1, and it is always 1 after the last boss dies.
			return Math.min(1, (float)((_metaBossSpawn.crntLevel - 1) * 0.33f + _metaBossSpawn.lvlProgressPrct * 0.33f));
		}
	}
}
