using System;

/// <summary>
/// The two forms of the final boss (Boss3, Boss4): a wall weapon, and a fan weapon that opens fire
/// below two thirds of its hp; below one third both fire faster and its behavior moves faster.
/// </summary>
[Serializable]
public class FinalBoss : Boss
{
	private SK_Weapon _weapon2;
	private bool _specialActivated1;
	private bool _specialActivated2;

	public FinalBoss() {}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		circleCol.rayon = 40;
		_weapon2 = CreateWeapon2();
		_specialActivated1 = false;
		_specialActivated2 = false;
	}

	public override void Destroy()
	{
		if (_weapon2 != null)
		{
			context.weaponManager.DestroyWeapon(_weapon2);
			_weapon2 = null;
		}
		base.Destroy();
	}

	/// <summary>
	/// The fan weapon.
	/// </summary>
	protected virtual SK_Weapon CreateWeapon2()
	{
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss3_2();
	}

	/// <summary>
	/// Frames between two shots of the wall and of the fan in the last phase.
	/// </summary>
	protected virtual int[] fastWaits
	{
		get { return new int[] { 40, 30 }; }
	}

	/// <summary>
	/// The wall comes through Boss.Shoot (a blink, then Fire); the fan, once unlocked, fires
	/// whenever its own weapon is ready.
	/// </summary>
	protected override void Shoot()
	{
		base.Shoot();
		if (!_specialActivated1) return;
		if (_weapon2.canShoot)
		{
			_weapon2.Shoot(this, (int)px, (int)py, (int)(handleAim.x * 4), (int)(handleAim.y * 4));
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_FIRE);
		}
		else
		{
			_weapon2.Unshoot();
		}
	}

	protected override void Fire()
	{
		weapon.Shoot(this, (int)px, (int)py, (int)(handleAim.x * 6), (int)(handleAim.y * 6));
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_FIRE);
	}

	protected override void Hit(Ammo ammo)
	{
		base.Hit(ammo);
		if (isDying) return;

		if (!_specialActivated1 && hpPrct < .66f)
		{
			_specialActivated1 = true;
			Special();
		}
		if (!_specialActivated2 && hpPrct < .33f)
		{
			_specialActivated2 = true;
			weapon.metaMKWeapon.waitBetweenShot = fastWaits[0];
			_weapon2.metaMKWeapon.waitBetweenShot = fastWaits[1];
			Special();
		}
	}

	/// <summary>
	/// The boss enters a harder phase: a big blast and a flash.
	/// </summary>
	private void Special()
	{
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS1_SPECIAL);
		context.camera.ShakeCamera(30);
		ScreenManager.getinstance().CreateFlashScreen(16777215, 5);
		((SK_GameEffectManager)context.gameEffectManager).CreateBigExplosionBoss((int)px, (int)py, this);
		context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_EXPLOSION, GameEffectContainerId.ABOVE, (int)px, (int)py, layer.metaLayer);
	}

	/// <summary>
	/// Read by BehaviorBoss3 and BehaviorBoss4: the sweep doubles its speed.
	/// </summary>
	public bool specialActivated2
	{
		get { return _specialActivated2; }
	}
}
