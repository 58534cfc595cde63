/*
 * Adds a camera-shake count to weapon metadata. Init resets it to 0 after the base reset, and
 * cloneAttributes copies it after the base attributes.
 */
using System;

[Serializable]
public class MetaMKWeapon : MetaWeapon
{
	private int _nShakeCamera;
	
	public MetaMKWeapon ()
	{
	}
	
	override public void Init (MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		nShakeCamera = 0;
	}
	
	override public void cloneAttributes (MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		
		MetaMKWeapon metaMK = metaObject as MetaMKWeapon;
		_nShakeCamera = metaMK.nShakeCamera;
	}

	
	override public int nShakeCamera
	{
		get { return _nShakeCamera; }
		set { _nShakeCamera = value; }
	}
}
