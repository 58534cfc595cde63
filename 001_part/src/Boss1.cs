using System;
using UnityEngine;

[Serializable]
public class Boss1 : Boss
{
	
	/// <summary>
	/// Flipped on every shot that fires, so the boss alternates between two shot patterns.
	/// </summary>
	private bool _switchSide;
	private bool _specialActivated1;
	private bool _specialActivated2;
	
	public Boss1 () {}

	/// <summary>
	/// Init clears the side and both phase flags, so each Init restarts from the first-phase fire
	/// pattern and rate.
	/// </summary>
	public override void Init (MetaObject metaObject , Game context){
		base.Init (metaObject , context);
		
		_switchSide = false;
		
		(animView as BoatView).SetBoatAnim(3);
		circleCol.rayon = 40;
		
		_specialActivated1=false;
		_specialActivated2=false;
	}
	
	public override SK_Weapon CreateWeapon(){
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss2();
	}

	protected override void Shoot(){
		if(weapon.canShoot){
			// With _switchSide starting false, the first shot uses (0, 5) and the next uses the
			// other branch.
			_switchSide = !_switchSide;
			if(_switchSide) weapon.Shoot(this, (int)px, (int)py, 0, 5);
			else 
				if(!_specialActivated2) weapon.Shoot(this, (int)px, (int)py, 4, 4);
				else weapon.Shoot(this, (int)px, (int)py, 2, 5);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_FIRE);
		} else {
			weapon.Unshoot();
		}
	}
	
	protected override void Hit (Ammo ammo){
		
		//normal hit
		base.Hit (ammo);
		
		// Each flag makes its phase trigger once. One hit taking hpPrct from above .66 to below
		// .33 runs both blocks in order, so the second phase's settings win.
		if(!_specialActivated1 && hpPrct < .66f)
		{
			_specialActivated1 = true;
			weapon.metaMKWeapon.waitBetweenShot = 45;
			//speed up weapon
			
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_BIG_DIE_1);
			context.camera.ShakeCamera(30);
			ScreenManager.getinstance().CreateFlashScreen(16777215,5);
			((SK_GameEffectManager)context.gameEffectManager).CreateBigExplosion((int)px, (int)py);
			context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_EXPLOSION, GameEffectContainerId.ABOVE, (int)px, (int)py, layer.metaLayer);
		}
		if(!_specialActivated2 && hpPrct < .33f)
		{
			_specialActivated2 = true;
			// Shots come faster again, with more ammo over a wider angle.
			weapon.metaMKWeapon.waitBetweenShot = 25;
			(weapon as WeaponSpreadAmmo).ammoNbr = 6;
			(weapon as WeaponSpreadAmmo).totalAngle = 300;			
			
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_BIG_DIE_1);
			context.camera.ShakeCamera(30);
			ScreenManager.getinstance().CreateFlashScreen(16777215,5);
			((SK_GameEffectManager)context.gameEffectManager).CreateBigExplosion((int)px, (int)py);
			context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_EXPLOSION, GameEffectContainerId.ABOVE, (int)px, (int)py, layer.metaLayer);
		}
	}
}
