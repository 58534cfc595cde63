/*
 * Adds two double values, spreadVelocity and nombreBall, to the weapon metadata. cloneAttributes
 * copies both after the inherited attributes; there is no Init override, so Init does not reset
 * them.
 */
using System;

[Serializable]
public class MetaMKWeaponCircle : MetaMKWeapon 
{
	private double _SpreadVelocity;
	private double _NombreBall;
	
	public MetaMKWeaponCircle()
	{
	}
	
	override public void cloneAttributes (MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		
		MetaMKWeaponCircle metaMK = metaObject as MetaMKWeaponCircle;
		
		_SpreadVelocity = metaMK.spreadVelocity;
		_NombreBall = metaMK.nombreBall;
	}
	
	virtual public double spreadVelocity
	{
		get { return _SpreadVelocity; }
		set { _SpreadVelocity = value; }
	}
	
	virtual public double nombreBall
	{
		get { return _NombreBall; }
		set { _NombreBall = value; }
	}
}
