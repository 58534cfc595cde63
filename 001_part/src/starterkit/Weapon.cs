using System;

/// A weapon, made by WeaponManager from a MetaWeapon. Its state lives on the meta: waitTime
/// (frames before the next shot, counted down by UpdateCoolDownAndWait) and coolDown (1: full;
/// each shot spends coolDownCost, it comes back by coolDownRegen a frame). The holder calls Shoot
/// while it wants to fire and Unshoot otherwise; a shot fills metaAmmo and fires a copy of it.
[Serializable]
public class Weapon : FactoryObject
{
	private MovieClip _gunVisuel;
	private bool _isShooting;
	private double _ammoNbr = 1;
	private double _totalAngle;
	private double _totalDistance;

	public Weapon()
	{
	}

	public virtual void UpdateCoolDownAndWait()
	{
		if (!frameBetweenShotWaited) waitTime -= context.speedManager.GetSpeed();
		if (coolDown < 1) coolDown = Math.min(1, coolDown + context.speedManager.GetSpeed() * metaWeapon.coolDownRegen);
	}

	public virtual void Shoot(Actor owner, int px, int py)
	{
		Shoot(owner, px, py, 0, 0, null);
	}

	public virtual void Shoot(Actor owner, int px, int py, int vx)
	{
		Shoot(owner, px, py, vx, 0, null);
	}

	public virtual void Shoot(Actor owner, int px, int py, int vx, int vy)
	{
		Shoot(owner, px, py, vx, vy, null);
	}

	/// Fires from (px, py) at speed (vx, vy) when the weapon can, else stops shooting.
	public virtual void Shoot(Actor owner, int px, int py, int vx, int vy, MovieClip endOfGun)
	{
		MetaAmmo metaAmmo = metaWeapon.metaAmmo;
		metaAmmo.owner = owner as IHeurtableContainer;
		metaAmmo.metaLayer = owner.layer.metaLayer;
		if (owner.metaInfo is MetaActor) metaAmmo.targetTeam = (owner.metaInfo as MetaActor).targetTeam;
		metaAmmo.x = px;
		metaAmmo.y = py;
		metaAmmo.vx = vx;
		metaAmmo.vy = vy;
		if (!canShoot)
		{
			Unshoot();
			return;
		}
		UpdateCoolDownAndWait();
		ShootAmmo(endOfGun);
	}

	protected virtual void ShootAmmo()
	{
		ShootAmmo(null);
	}

	/// Starts the wait, spends the cool-down and fires one shot.
	protected virtual void ShootAmmo(MovieClip endOfGun)
	{
		_isShooting = true;
		waitTime = metaWeapon.waitBetweenShot;
		coolDown -= metaWeapon.coolDownCost * context.speedManager.GetSpeed();
		context.ammoManager.CreateAmmo(metaWeapon.metaAmmo.clone() as MetaAmmo);
	}

	public virtual void Unshoot()
	{
		Unshoot(true);
	}

	public virtual void Unshoot(bool stopSound)
	{
		if (stopSound) DestroySound();
		UpdateCoolDownAndWait();
		_isShooting = false;
	}

	public virtual void DestroySound()
	{
	}

	public virtual bool canShoot
	{
		get { return frameBetweenShotWaited && enoughCoolDown && canStartShooting; }
	}

	public virtual bool frameBetweenShotWaited
	{
		get { return !(waitTime > 0); }
	}

	public virtual bool enoughCoolDown
	{
		get { return !(coolDown < metaWeapon.coolDownCost); }
	}

	public virtual bool canStartShooting
	{
		get { return _isShooting || !(coolDown < metaWeapon.coolDownMinToStartShooting); }
	}

	public virtual double coolDown
	{
		get { return metaWeapon.coolDown; }
		set { metaWeapon.coolDown = (float)value; }
	}

	public virtual double waitTime
	{
		get { return metaWeapon.waitTime; }
		set { metaWeapon.waitTime = (float)value; }
	}

	public virtual MetaWeapon metaWeapon
	{
		get { return metaInfo as MetaWeapon; }
	}

	public virtual MetaMKWeapon metaMKWeapon
	{
		get { return metaInfo as MetaMKWeapon; }
	}

	public virtual MovieClip gunVisuel
	{
		get { return _gunVisuel; }
		set { _gunVisuel = value; }
	}

	public virtual bool isShooting
	{
		get { return _isShooting; }
		set { _isShooting = value; }
	}

	/// Shots per trigger, and how they spread: over an angle (degrees) or along a line (pixels).
	public virtual double ammoNbr
	{
		get { return _ammoNbr; }
		set { _ammoNbr = value; }
	}

	public virtual double totalAngle
	{
		get { return _totalAngle; }
		set { _totalAngle = value; }
	}

	public virtual double totalDistance
	{
		get { return _totalDistance; }
		set { _totalDistance = value; }
	}
}
