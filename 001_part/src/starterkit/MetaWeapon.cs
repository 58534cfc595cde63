using System;

/// Data of a weapon: its ammo, the wait between shots, the cool-down (1 is fully charged),
/// the aim error in degrees, and the effects and sounds of a shot (-1 for none).
/// instanceType is the weapon class id (WeaponFactory).
[Serializable]
public class MetaWeapon : MetaObject
{
	public MetaAmmo metaAmmo;
	public float waitBetweenShot;
	public float waitTime;
	public float coolDown;
	public float coolDownCost;
	public float coolDownRegen;
	public float coolDownMinToStartShooting;
	public float angleErreur;
	public int idFx;
	public int idFxLoop;
	public int idSound;
	public int idSoundLoop;

	private int _nShakeCamera;

	public MetaWeapon()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		metaAmmo = null;
		waitBetweenShot = 0;
		waitTime = 0;
		coolDown = 1;
		coolDownCost = 0;
		coolDownRegen = 0;
		coolDownMinToStartShooting = 0;
		angleErreur = 0;
		idFx = -1;
		idFxLoop = -1;
		idSound = -1;
		idSoundLoop = -1;
		_nShakeCamera = 0;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaWeapon m = metaObject as MetaWeapon;
		metaAmmo = m.metaAmmo == null ? null : m.metaAmmo.clone() as MetaAmmo;
		waitBetweenShot = m.waitBetweenShot;
		waitTime = m.waitTime;
		coolDown = m.coolDown;
		coolDownCost = m.coolDownCost;
		coolDownRegen = m.coolDownRegen;
		coolDownMinToStartShooting = m.coolDownMinToStartShooting;
		angleErreur = m.angleErreur;
		idFx = m.idFx;
		idFxLoop = m.idFxLoop;
		idSound = m.idSound;
		idSoundLoop = m.idSoundLoop;
		_nShakeCamera = m.nShakeCamera;
	}

	/// Frames of camera shake per shot, 0 for none.
	public virtual int nShakeCamera
	{
		get { return _nShakeCamera; }
		set { _nShakeCamera = value; }
	}
}
