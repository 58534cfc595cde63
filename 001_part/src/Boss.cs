/*
 * Runs a boss enemy from its scripted entrance to its death. ShowIntro places the boss 100 units
 * above the top camera border, and Update moves it down until the intro ends. Die marks the boss
 * dead, stops its movement and grants trophies. From then on, Update keeps re-arming a blink whose
 * callback is NextExplosion, so each finished blink fires one explosion. When the countdown is
 * used up, items spawn, the level event is notified and the actor is removed. The _isDying flag
 * gates canBehave, canDoDmg and canShoot throughout.
 */
using System;

[Serializable]
public class Boss : Enemy
{	
	private SK_Weapon _weapon;
	private int _numExplosion;
	private bool _intro;
	private bool _isDying;
	private bool _playerGotHit;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		
		(animView as BoatView).SetBoatAnim(3);
		
		// Number of staggered explosions NextExplosion plays before the final one.
		_numExplosion = 15;
		_intro = false;
		_isDying = false;
		_weapon = CreateWeapon();
		
		_playerGotHit = false;
	}
	
	public override void Destroy()
	{
		if (_weapon != null)
		{
			context.weaponManager.DestroyWeapon(_weapon);
			_weapon = null;
		}
		
		base.Destroy();
	}
	
	public override SK_Weapon CreateWeapon()
	{
		return null;
	}
	
	public override void ShowIntro()
	{
		_intro = true;
		px = context.camera.GetX();
		// The start point is 100 above the top border. Update ends the intro 100 below it, so at 1
		// unit per update the entrance takes about 200 updates.
		py = context.camera.GetYUpBorder(layer) - 100;
	}
	
	protected override AnimationView CreateAnimView()
	{
		return new BoatView(animationContainer, this);
	}
	
	public override void Update(Game context)
	{
		base.Update(context);
		
		if (_intro)
		{
			py += 1;
			
			if (py > context.camera.GetYUpBorder(layer) + 100)
			{
				_intro = false;
			}
		}
		
		// Each update while dead shakes the camera. Once the current blink ends, a new 18-step
		// blink starts whose callback is NextExplosion, so explosions fire one per blink until the
		// countdown runs out.
		if (isDead)
		{
			context.camera.ShakeCamera(10);
			
			if (!isBlinking)
			{
				Blink(18, new Callback(new DelegateCallable(new System.Action(NextExplosion)), this, null));
			}
		}
	}
	
	protected override void NextExplosion()
	{
		if (_numExplosion > 0)
		{
			int w = (int)(animationContainer.width * 0.75f);
			int h = (int)(animationContainer.height * 0.75f);
			// This simplifies to px + random * w - w / 2, a burst spread around the centre. With w
			// = 75, w/2 is 37 in integer division, so burstX falls in roughly [px - 37.5, px +
			// 37.5).
			int burstX = (int)(px + Math.random() * w + w/2 - w);
			int burstY = (int)(py + Math.random() * h + h/2 - h);
			
			(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionBoss((int)px, (int)py, this);
			context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_EXPLOSION, GameEffectContainerId.ABOVE, burstX, burstY, layer.metaLayer);
			
			Jukebox.getinstance().PlaySound(SK_SfxFactory.getrandomDieSfx());
		
			_numExplosion--;
		}else{
			SpawnItems();
			(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionBoss((int)px, (int)py, this);
			context.camera.ShakeCamera(50);
			
			(context.levelEventManager.GetCurrentLevelEvent() as LevelEvent1).onBossDead(this);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_BIG_DIE_1);
			context.enemyManager.DestroyActor(this);
		}
	}

	public override bool intro { get { return _intro; } }
	
	public override void Move()
	{
		base.Move();
		
		// Movement direction comes only from handleMove, scaled by the global game speed. Die
		// zeroes handleMove, so a dying boss stops in place.
		vx = handleMove.x * context.speedManager.GetSpeed();
		vy = handleMove.y * context.speedManager.GetSpeed();
		
		px += vx;
		py += vy;
	}
	
	protected override void Shoot()
	{
		base.Shoot();
		
		// Fire runs only at the end of an 18-step blink. If the weapon cannot fire yet, or a blink
		// is already running, the weapon is told to stop shooting instead.
		if (_weapon != null)
		{
			if (_weapon.canShoot && !isBlinking)
			{
				Blink(18, new Callback(new DelegateCallable(new System.Action(Fire)), this, null));
			}else{
				_weapon.Unshoot();
			}
		}
	}
	
	public override void Die()
	{
		// Guard so that repeated hits after death do not restart the death sequence or grant
		// trophies twice.
		if (_isDying) return; 
		
		isDead = true;
		_isDying = true;
		
		handleMove.x = handleMove.y = 0;
		
		// Every boss except Boss3 fades out the music.
		if (!(this is Boss3))
			Jukebox.getinstance().FadeAllMusicToDestroy(MetaMusicEnum.ocean_main.id);
			
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_BIG_DIE_1);
		(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionBoss((int)px, (int)py, this);
				
		// TROPHYS
		int instanceType = metaInfo.instanceType;
		// Each of the four boss types grants its own kill trophy. A second trophy is granted only
		// if playerGotHit stayed false for the whole fight.
		if (instanceType == SK_EnemyFactory.ID_BOSS1)
		{
			AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_6);
			if (!_playerGotHit) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_12);
		}
		else if (instanceType == SK_EnemyFactory.ID_BOSS2)
		{
			AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_7);
			if (!_playerGotHit) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_13);
		}
		else if (instanceType == SK_EnemyFactory.ID_BOSS3)
		{
			AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_8);
			if (!_playerGotHit) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_14);
		}
		else if (instanceType == SK_EnemyFactory.ID_BOSS4)
		{
			AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_9);
			if (!_playerGotHit) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_15);
		}
	}
	
	protected override void Fire()
	{
		
	}
	
	protected override int animId { get { return SK_AnimationFactory.ID_FX_ENEMY3; } }
	
	/// <summary>
	/// Behaviour is suspended while the entrance plays and while the boss is dying.
	/// </summary>
	public override bool canBehave { get { return base.canBehave && !_intro && !_isDying; } }
	
	public override bool canDoDmg { get { return base.canDoDmg && !_isDying; } }
	
	protected override void SpawnItems()
	{
		base.SpawnItems();
		
		// Boss3 drops only the cash bonus; every other boss also tries to spawn an HP item.
		if (this as Boss3 == null)
			(context.itemManager as SK_ItemManager).SpawnHpIfCan((int)px, (int)py);
			
		(context.itemManager as SK_ItemManager).SpawnCashBonus2((int)px, (int)py);
	}
	
	public override bool isDying { get { return _isDying; } set { _isDying = value; } }
	
	public override SK_Weapon weapon { get { return _weapon; } }
	
	public override bool canShoot { get { return base.canShoot && !isDying; } }
	
	protected override void Hit(Ammo ammo)
	{
		// The boss health bar is redrawn after each hit so it tracks the damage just taken.
		base.Hit(ammo);
		(context as SK_Game).ingame.RefreshBossBar(this);
	}
	
	public override bool playerGotHit { get { return _playerGotHit; } set { _playerGotHit = value; } }
	
	public override int numExplosion { get { return _numExplosion; } set { _numExplosion = value; } }
}
