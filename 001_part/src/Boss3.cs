using System;

/// <summary>
/// Final boss, first form. It sweeps along the top of the view (BehaviorBoss3) firing walls of
/// three shots at the hero. Below two thirds of its hp it also fires fans of seven shots, below one
/// third it sweeps and fires faster. Its death brings Boss4 (LevelEvent1.onBossDead).
/// </summary>
[Serializable]
public class Boss3 : Boss
{
	private SK_Weapon _weapon2;
	private bool _specialActivated1;
	private bool _specialActivated2;

	public Boss3() {}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		circleCol.rayon = 40;
		_weapon2 = ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss3_2();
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

	public override SK_Weapon CreateWeapon()
	{
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss3_1();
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
			weapon.metaMKWeapon.waitBetweenShot = 40;
			_weapon2.metaMKWeapon.waitBetweenShot = 30;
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
	/// Read by BehaviorBoss3: the sweep doubles its speed.
	/// </summary>
	public bool specialActivated2
	{
		get { return _specialActivated2; }
	}
}
