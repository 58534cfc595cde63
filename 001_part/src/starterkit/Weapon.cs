using System;

/// A weapon, made by WeaponManager from a MetaWeapon (its instanceType names the class). The holder
/// calls Shoot while it wants to fire and Unshoot otherwise; SK_Weapon, the game's weapon, does the
/// work behind each member.
[Serializable]
public abstract class Weapon : FactoryObject
{
	private double _ammoNbr = 1;
	private double _totalAngle;
	private double _totalDistance;

	public abstract void UpdateCoolDownAndWait();

	public abstract void Shoot(Actor owner, int px, int py);

	public abstract void Shoot(Actor owner, int px, int py, int vx);

	public abstract void Shoot(Actor owner, int px, int py, int vx, int vy);

	public abstract void Shoot(Actor owner, int px, int py, int vx, int vy, MovieClip endOfGun);

	protected abstract void ShootAmmo();

	protected abstract void ShootAmmo(MovieClip endOfGun);

	public abstract void Unshoot();

	public abstract void Unshoot(bool stopSound);

	public abstract void DestroySound();

	public abstract bool canShoot { get; }

	public abstract bool frameBetweenShotWaited { get; }

	public abstract bool enoughCoolDown { get; }

	public abstract bool canStartShooting { get; }

	public abstract double coolDown { get; set; }

	public abstract double waitTime { get; set; }

	public abstract MetaWeapon metaWeapon { get; }

	public abstract MetaMKWeapon metaMKWeapon { get; }

	public abstract MovieClip gunVisuel { get; set; }

	public abstract bool isShooting { get; set; }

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
