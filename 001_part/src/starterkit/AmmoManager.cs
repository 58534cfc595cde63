using System;

/// Makes and destroys the shots, and hurts what stands at a point (DoDamageAt).
[Serializable]
public class AmmoManager : FactoryManager
{
	public AmmoManager(Game context, AmmoFactory ammoFactory) : base(context, ammoFactory)
	{
	}

	/// A shot of the class metaAmmo.instanceType, made from metaAmmo (the shot keeps it).
	public virtual Ammo CreateAmmo(MetaAmmo metaAmmo)
	{
		return CreateFactoryObject(metaAmmo.instanceType, metaAmmo) as Ammo;
	}

	/// Safe while the shots are updating.
	public virtual void DestroyAmmo(Actor ammo)
	{
		DestroyFactoryObject(ammo);
	}

	/// A blow of dmg from owner at (x, y), moving at (vx, vy), width pixels across: every circle
	/// of team in the layer of metaLayer that it touches is hit (its owner gets OnOwnerHit with a
	/// shot of that damage and owner). True when something was hit.
	public virtual bool DoDamageAt(Game context, int x, int y, float vx, float vy, int width, int dmg, int team, IHeurtableContainer owner, MetaLayer metaLayer)
	{
		Ammo blow = new Ammo();
		blow.px = x;
		blow.py = y;
		blow.vx = vx;
		blow.vy = vy;
		blow.dmg = dmg;
		blow.owner = owner;
		blow.targetTeam = team;
		return PhysicManager.getinstance().HitTeam(LevelLayer.Find(context, metaLayer), team, x, y, width * 0.5f, blow, true) > 0;
	}
}
