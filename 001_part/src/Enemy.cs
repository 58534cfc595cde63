using System;

/// <summary>
/// Base of the enemies. Shows its animation through the view CreateAnimView makes, hurts the hero
/// it touches, and leaves once it is out of the view, so that the level can go on to its boss. On
/// death it counts the kill, drops its gold, explodes and tells the level.
/// </summary>
[Serializable]
public class Enemy : SK_Actor
{
	private AnimationView _animView;
	private bool _isDying;
	private bool _playerGotHit;
	private int _numExplosion;

	public Enemy()
	{
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_animView = CreateAnimView();
		_animView.SetAnim(animId);
	}

	public override void Destroy()
	{
		if (_animView != null)
		{
			_animView.Destroy();
			_animView = null;
		}
		base.Destroy();
	}

	public override void Update(Game context)
	{
		base.Update(context);
		// The behavior, a shot or a blink callback may already have removed it.
		if (!isInit || isDead) return;

		// Touching the hero hurts it like a shot of 1.
		if (canDoDmg)
			context.ammoManager.DoDamageAt(context, (int)px, (int)py, vx, vy, (int)(circleCol.rayon * 2), 1, metaMKActor.targetTeam, this, layer.metaLayer);

		// Enemies come in from the view's border: one more than 100 pixels out of the view is
		// removed, also one the view never met (it moved away meanwhile), else the boss never comes.
		if (autoDieOnCamera && !context.camera.IsCoordInFieldOfView(px, py, layer, 100, 100))
			context.enemyManager.DestroyActor(this);
	}

	protected override void Hit(Ammo ammo)
	{
		base.Hit(ammo);
		if (isDead) return;
		Jukebox.getinstance().PlaySound(SK_SfxFactory.getrandomHitSfx());
		FadeTintFromTo(context, 255, 255, 255, 1f, 0, 0, 0, 1f, 0.2f);
	}

	/// <summary>
	/// Bosses die their own way; this is the death of the others, which go at once.
	/// </summary>
	public override void Die()
	{
		if (isDead) return;
		base.Die();

		StatsStatic.getinstance().AddValue(StatsStatic.ID_KILL, 1);
		AchievementManager.getinstance().CheckKillAchievement();

		SpawnItems();
		NextExplosion();
		Jukebox.getinstance().PlaySound(SK_SfxFactory.GetDieId(this));

		(context.levelEventManager.GetCurrentLevelEvent() as LevelEvent1).onEnemyDead(this);
		context.enemyManager.DestroyActor(this);
	}

	/// <summary>
	/// The death explosion; sharks override it with the fish one.
	/// </summary>
	protected virtual void NextExplosion()
	{
		(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosion((int)px, (int)py);
	}

	/// <summary>
	/// Drops the kill's gold (MiscConstants.GetGold) raised by the hero's loot boost, as coins.
	/// </summary>
	protected virtual void SpawnItems()
	{
		int gold = (int)(MiscConstants.GetGold(this) * (context as SK_Game).metaHero.ingameGoldBoost);
		if (gold > 0)
			(context.itemManager as SK_ItemManager).SpawnCashFor(gold, (int)px, (int)py);
	}

	protected virtual AnimationView CreateAnimView()
	{
		return new AnimationView(animationContainer);
	}

	public override AnimationView animView
	{
		get { return _animView; }
	}

	public virtual bool canDoDmg
	{
		get { return true; }
	}

	/// <summary>
	/// A boss stays until it is killed: the level waits for its death.
	/// </summary>
	public virtual bool autoDieOnCamera
	{
		get { return !(this is Boss); }
	}

	// The boss hooks: a plain enemy has no weapon of its own to hand out, no intro and no staged
	// death.

	public virtual SK_Weapon CreateWeapon()
	{
		return null;
	}

	public virtual SK_Weapon weapon
	{
		get { return null; }
	}

	protected virtual void Fire()
	{
	}

	public virtual void ShowIntro()
	{
	}

	public virtual bool intro
	{
		get { return false; }
	}

	public virtual bool isDying
	{
		get { return _isDying; }
		set { _isDying = value; }
	}

	public virtual bool playerGotHit
	{
		get { return _playerGotHit; }
		set { _playerGotHit = value; }
	}

	public virtual int numExplosion
	{
		get { return _numExplosion; }
		set { _numExplosion = value; }
	}
}
