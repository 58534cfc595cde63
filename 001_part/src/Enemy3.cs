using System;

/// <summary>
/// Gunboat that chases the hero (BehaviorEnemy3) and fires single shots at it.
/// </summary>
[Serializable]
public class Enemy3 : Enemy
{
	private SK_Weapon _weapon;

	public Enemy3()
	{
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		// The weapon comes from the weapon manager, and Destroy must hand it back there.
		_weapon = CreateWeapon();
		(animView as BoatView).SetBoatAnim(boatFrame);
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
		return (context.weaponManager as SK_WeaponManager).CreateWeaponEnemy();
	}

	protected override AnimationView CreateAnimView()
	{
		return new BoatView(animationContainer, this);
	}

	public override void Move()
	{
		base.Move();
		vx = handleMove.x * context.speedManager.GetSpeed();
		vy = handleMove.y * context.speedManager.GetSpeed();
		px = px + vx;
		py = py + vy;
	}

	/// <summary>
	/// Like Enemy5: an 18-step blink warns of the shot, then Fire runs through the callback.
	/// </summary>
	protected override void Shoot()
	{
		base.Shoot();
		if (_weapon.canShoot && !isBlinking)
			Blink(18, new Callback(new DelegateCallable(new System.Action(Fire)), this, null));
		else
			_weapon.Unshoot();
	}

	/// <summary>
	/// The shot goes along the aim at speed 6.
	/// </summary>
	protected override void Fire()
	{
		_weapon.Shoot(this, (int)px, (int)py, (int)(handleAim.x * 6), (int)(handleAim.y * 6));
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_FIRE);
	}

	public override SK_Weapon weapon
	{
		get { return _weapon; }
	}

	/// <summary>
	/// The frame of the boat clip this gunboat shows.
	/// </summary>
	protected virtual int boatFrame
	{
		get { return 1; }
	}

	protected override int animId
	{
		get { return SK_AnimationFactory.ID_FX_ENEMY3; }
	}
}
