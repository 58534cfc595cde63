using System;

/// A shot, made by AmmoManager from a MetaAmmo: it carries its damage, the one who fired it
/// (owner) and the team it hurts (targetTeam). The subclasses move it and call MakeSplashDmg.
[Serializable]
public class Ammo : Actor, IHeurtable
{
	private float _dmg;
	private IHeurtableContainer _owner;
	private int _targetTeam;

	public Ammo()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		MetaAmmo meta = metaAmmo;
		_dmg = meta == null ? 0 : meta.dmg;
		_owner = meta == null ? null : meta.owner;
		_targetTeam = meta == null ? -1 : meta.targetTeam;
	}

	public override void Destroy()
	{
		base.Destroy();
		_owner = null;
	}

	/// Hurts the circles of targetTeam in the shot's layer that come within the radius whose
	/// square is rayon2 (400: 20 pixels) of the shot: all of them when hitAll, else the nearest.
	/// True when something was hit.
	public virtual bool MakeSplashDmg(int rayon2, bool hitAll)
	{
		return PhysicManager.getinstance().HitTeam(layer, targetTeam, px, py, (float)Math.sqrt(rayon2), this, hitAll) > 0;
	}

	public virtual float dmg
	{
		get { return _dmg; }
		set { _dmg = value; }
	}

	public virtual IHeurtableContainer owner
	{
		get { return _owner; }
		set { _owner = value; }
	}

	public virtual int targetTeam
	{
		get { return _targetTeam; }
		set { _targetTeam = value; }
	}

	public virtual MetaAmmo metaAmmo
	{
		get { return metaInfo as MetaAmmo; }
	}

	protected virtual MetaSKAmmo metaSKAmmo
	{
		get { return metaInfo as MetaSKAmmo; }
	}
}
