/*
 * Extends the actor metadata with a weapon metadata slot, which Init clears to null after the base
 * reset.
 */
using System;

[Serializable]
public class MetaMKHero : MetaMKActor
{
	private MetaWeapon _metaWeapon;
	
	public MetaMKHero ()
	{
	}
	
	override public void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		
		_metaWeapon = null;
	}
	
	
	override public MetaWeapon metaWeapon 
	{
		get { return _metaWeapon; }
		set { _metaWeapon = value; }
	}
}
