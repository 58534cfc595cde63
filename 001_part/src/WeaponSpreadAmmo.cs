/*
 * Fires a fan. After the base bookkeeping, ShootAmmo clones the ammo template nombreBall times and
 * points each clone along an even step across totalAngle. The fan is centred on the aimed
 * direction and keeps the aimed speed.
 */
using System;

[System.Serializable] public class WeaponSpreadAmmo : SK_Weapon 
{

	private double _ammoNbr;
	private double _totalAngle;
	
	private Point _currentPoint;
	private int _speed;
	public WeaponSpreadAmmo()
	{
		_currentPoint = new Point();
	}
	
	override public void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		_ammoNbr = (metaInfo as MetaMKWeaponSpread).nombreBall;
		_totalAngle = (metaInfo as MetaMKWeaponSpread).totalAngle;
	}
	
	override protected void ShootAmmo(MovieClip endOfGun)
	{
		base.ShootAmmo(endOfGun);
		double rota = EquationVecto.GetRotation(metaWeapon.metaAmmo.vx, 0, metaWeapon.metaAmmo.vy, 0);
		//recuperation de la vitesse
		_currentPoint.x = metaWeapon.metaAmmo.vx;
		_currentPoint.y = metaWeapon.metaAmmo.vy;
		// Speed is truncated to an int (7.9 becomes 7) and applied to every clone.
		_speed = (int)_currentPoint.length;
		//recupération du point de départ du cone
		_currentPoint.x-=EquationVecto.MyCos((float)(_totalAngle / 2));
		_currentPoint.y-=EquationVecto.MySin((float)(_totalAngle / 2));
		//recupérationde l'angle de départ
		rota-=_totalAngle / 2;
		MetaAmmo metaAmmo;
		// One ammo or fewer fires a single unchanged clone, which also keeps the n-1 divisor below
		// from being zero.
		if (_ammoNbr <= 1)
		{
			metaAmmo = (metaWeapon.metaAmmo.clone() as MetaAmmo);
			context.ammoManager.CreateAmmo(metaAmmo);
		}
		else
		{
			for (int i = 0; i<_ammoNbr; i++)
			{
				metaAmmo = (metaWeapon.metaAmmo.clone() as MetaAmmo);
				// The step is totalAngle/(n-1), so the first and last ammo reach both edges; 3
				// over 60 gives aim-30, aim and aim+30.
				metaAmmo.vx = EquationVecto.MyCos((float)(rota + i * (_totalAngle / (_ammoNbr - 1)))) * _speed;
				metaAmmo.vy = EquationVecto.MySin((float)(rota + i * (_totalAngle / (_ammoNbr - 1)))) * _speed;
				context.ammoManager.CreateAmmo(metaAmmo);
			}
		}
	}
	
	override public double ammoNbr
	{
		get { return _ammoNbr; }
		set { _ammoNbr = value; }
	}
	override public double totalAngle
	{
		get { return _totalAngle; }
		set { _totalAngle = value; }
	}
}
