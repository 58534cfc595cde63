/*
 * Fires a ring. After the base shot bookkeeping, ShootAmmo spawns nombreBall clones of the ammo
 * template spread evenly over 360. Each is placed 20 units out from the muzzle and gets an extra
 * outward velocity of spreadVelocity*0.25 on top of the aimed one.
 */
using System;

[System.Serializable] public class WeaponCircleAmmo : SK_Weapon 
{
	private double _ammoNbr;
	private double _totalAngle;
	
	private double _circleVelocity;
	private Point _currentPoint;

	public WeaponCircleAmmo()
	{
		_currentPoint = new Point();
	}
	
	override public void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		_ammoNbr = (metaInfo as MetaMKWeaponCircle).nombreBall;
		_circleVelocity = (metaInfo as MetaMKWeaponCircle).spreadVelocity;
		
		_currentPoint.x = 0;
		_currentPoint.y = 0;
		_totalAngle = 360;
	}
	
	override protected void ShootAmmo(MovieClip endOfGun)
	{
		base.ShootAmmo(endOfGun);
		//cacul des diagonale de l'arme
		_currentPoint.x = metaWeapon.metaAmmo.x;
		_currentPoint.y = metaWeapon.metaAmmo.y;
		//lancée des bullets a eloignée x
		int i;
		for (i = 0; i<_ammoNbr; i++)
		{
			var metaAmmo = (metaWeapon.metaAmmo.clone() as MetaAmmo);
			metaAmmo.x = metaWeapon.metaAmmo.x;
			metaAmmo.y = metaWeapon.metaAmmo.y;
			// Ammo i sits at angle 360/n*i; with n 4 that is 0, 90, 180 and 270, so the ring never
			// repeats the start angle.
			metaAmmo.x+=20*(EquationVecto.MyCos((float)(_totalAngle / _ammoNbr*i)));
			metaAmmo.y+=20*(EquationVecto.MySin((float)(_totalAngle / _ammoNbr*i)));
			
			metaAmmo.vx+=(float)((EquationVecto.MyCos((float)(_totalAngle / _ammoNbr*i)))*_circleVelocity*0.25);
			metaAmmo.vy+=(float)((EquationVecto.MySin((float)(_totalAngle / _ammoNbr*i)))*_circleVelocity*0.25);
			
			context.ammoManager.CreateAmmo(metaAmmo);
		}
	}
}
