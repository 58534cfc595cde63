using System;

/// Data of an actor: start position and speed, its layer, and what the actor is (hp, teams,
/// behavior, weapon). instanceType is the actor class id in its manager's factory.
[Serializable]
public class MetaActor : MetaObject
{
	public float x;
	public float y;
	public float vx;
	public float vy;
	public MetaLayer metaLayer;

	private int _hp;
	private int _team;
	private int _targetTeam;
	private MetaBehavior _metaBehavior;
	private MetaWeapon _metaWeapon;

	public MetaActor()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		x = y = vx = vy = 0;
		metaLayer = null;
		_hp = 0;
		_team = -1;
		_targetTeam = -1;
		_metaBehavior = null;
		_metaWeapon = null;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaActor m = metaObject as MetaActor;
		x = m.x;
		y = m.y;
		vx = m.vx;
		vy = m.vy;
		metaLayer = m.metaLayer;
		_hp = m.hp;
		_team = m.team;
		_targetTeam = m.targetTeam;
		// behavior and weapon are copied, not shared, so the copies do not change each other
		_metaBehavior = m.metaBehavior == null ? null : m.metaBehavior.clone() as MetaBehavior;
		_metaWeapon = m.metaWeapon == null ? null : m.metaWeapon.clone() as MetaWeapon;
	}

	public virtual int hp
	{
		get { return _hp; }
		set { _hp = value; }
	}

	public virtual int team
	{
		get { return _team; }
		set { _team = value; }
	}

	public virtual int targetTeam
	{
		get { return _targetTeam; }
		set { _targetTeam = value; }
	}

	public virtual MetaBehavior metaBehavior
	{
		get { return _metaBehavior; }
		set { _metaBehavior = value; }
	}

	public virtual MetaWeapon metaWeapon
	{
		get { return _metaWeapon; }
		set { _metaWeapon = value; }
	}
}
