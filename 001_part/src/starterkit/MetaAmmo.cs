using System;

/// Data of a shot: where it starts, its speed, damage, who fired it and which team it hurts.
/// instanceType is the ammo class id (AmmoFactory).
[Serializable]
public class MetaAmmo : MetaActor
{
	public float dmg;
	public IHeurtableContainer owner;

	private int _animId;

	public MetaAmmo()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		dmg = 1;
		owner = null;
		_animId = -1;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaAmmo m = metaObject as MetaAmmo;
		dmg = m.dmg;
		owner = m.owner;
		_animId = m.animId;
	}

	/// Animation of the shot (AnimationFactory id), -1 for none.
	public virtual int animId
	{
		get { return _animId; }
		set { _animId = value; }
	}
}
