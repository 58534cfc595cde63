using System;

[System.Serializable] public class WeaponWallAmmo : SK_Weapon 
{
	private double _ammoNbr;
	private double _totalDistance;
	private Point _startingPoint;

	public WeaponWallAmmo()
	{
		_startingPoint = new Point();
	}
	
	override public void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		_ammoNbr = (metaInfo as MetaMKWeaponWall).nombreBall;
		_totalDistance = (metaInfo as MetaMKWeaponWall).totalDistance;
	}
	
	override protected void ShootAmmo(MovieClip endOfGun)
	{
		base.ShootAmmo(endOfGun);
		//trouver un point de depart en fonction du vecteur hommin dans la longueur totak et le centré au cannon
		double rot = 0;
		//recupératin de l'angle d'orientation horizontale
		rot = EquationVecto.GetRotation(metaWeapon.metaAmmo.vx, 0, metaWeapon.metaAmmo.vy, 0) + 90;
		//cacul des diagonale de l'arme
		_startingPoint.x = metaWeapon.metaAmmo.x;
		_startingPoint.y = metaWeapon.metaAmmo.y;
		// Moves back half the total distance so the line is centred on the muzzle.
		_startingPoint.x-=(float)(EquationVecto.MyCos((float)rot)*_totalDistance/2);
		_startingPoint.y-=(float)(EquationVecto.MySin((float)rot)*_totalDistance/2);
		//lancée des bullets a eloignée x
		int i;
		for (i = 0; i<_ammoNbr; i++)
		{
			var metaAmmo = (metaWeapon.metaAmmo.clone() as MetaAmmo);
			metaAmmo.x = _startingPoint.x;
			metaAmmo.y = _startingPoint.y;
			// Step is totalDistance/nombreBall, so the last shot falls one step short of the far
			// end; 5 balls over 100 land at -50, -30, -10, 10 and 30.
			metaAmmo.x+=(float)(i*EquationVecto.MyCos((float)rot)*(_totalDistance/_ammoNbr));
			metaAmmo.y+=(float)(i*EquationVecto.MySin((float)rot)*(_totalDistance/_ammoNbr));
			context.ammoManager.CreateAmmo(metaAmmo);
		}
	}
	
	override public double ammoNbr
	{
		get { return _ammoNbr; }
		set { _ammoNbr = value; }
	}
	override public double totalDistance
	{
		get { return _totalDistance; }
		set { _totalDistance = value; }
	}
}
