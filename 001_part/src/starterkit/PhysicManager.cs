using System;

/// Makes the collision circles and finds the hits: a shot (or any attacker) at (x, y) with a
/// radius hits the circles of its target team in the layer that it overlaps, and each circle's
/// owner is told through OnOwnerHit(circle, attacker, contact). One instance: getinstance().
[Serializable]
public class PhysicManager : FactoryManager
{
	private static PhysicManager _instance;

	public PhysicManager(Game context, PhysicFactory physicFactory) : base(context, physicFactory)
	{
		_instance = this;
	}

	public static PhysicManager getinstance()
	{
		return _instance;
	}

	public CircleCollision CreateCircleCollision(float px, float py, float rayon, IHeurtableContainer owner)
	{
		CircleCollision c = CreateFactoryObject(PhysicFactory.ID_CIRCLE_COLLISION, null) as CircleCollision;
		c.x = px;
		c.y = py;
		c.rayon = rayon;
		c.owner = owner;
		return c;
	}

	public void DestroyPhysicObject(FactoryObject o)
	{
		DestroyFactoryObject(o);
	}

	/// Hits the circles of team in layer that overlap the circle (x, y, rayon), the attacker's own
	/// owner excepted: all of them when hitAll, else the nearest. Returns how many were hit.
	public int HitTeam(LevelLayer layer, float team, float x, float y, float rayon, IHeurtable attacker, bool hitAll)
	{
		if (layer == null) return 0;
		// A copy: a hit may destroy actors and so change the layer's lists.
		Circle[] circles = layer.GetTeamCollision(team);
		IHeurtableContainer attackerOwner = attacker == null ? null : attacker.owner;
		Circle nearest = null;
		float nearestDist2 = float.MaxValue;
		int n = 0;
		for (int i = 0; i < circles.Length; i++)
		{
			Circle c = circles[i];
			if (!c.isInit || c.owner == null || c.owner == attackerOwner || !c.HitTest(x, y, rayon)) continue;
			if (hitAll)
			{
				Hit(c, attacker, x, y, rayon);
				n++;
			}
			else if (c.Distance2(x, y) < nearestDist2)
			{
				nearest = c;
				nearestDist2 = c.Distance2(x, y);
			}
		}
		if (nearest != null)
		{
			Hit(nearest, attacker, x, y, rayon);
			n++;
		}
		return n;
	}

	private void Hit(Circle c, IHeurtable attacker, float x, float y, float rayon)
	{
		float dist = (float)Math.sqrt(c.Distance2(x, y));
		float k = dist > 0 ? c.rayon / dist : 0;
		// The contact point is on the victim's edge, toward the attacker.
		Collision2D_Flash contact = new Collision2D_Flash(c.x + (x - c.x) * k, c.y + (y - c.y) * k, c.rayon + rayon - dist);
		c.owner.OnOwnerHit(c, attacker, contact);
	}

	/// The layer's frame: drops the circles destroyed without being taken out of their team.
	public void UpdateLayer(LevelLayer layer)
	{
		layer.RemoveDestroyedCollisions();
	}
}
