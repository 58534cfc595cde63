using System;

/// Makes and destroys the enemies. The enemy presets (CreateMetaEnemy1 ... CreateMetaBoss4,
/// CreateMetaTreasure) are the game's (SK_EnemyManager): this base has none.
[Serializable]
public class EnemyManager : FactoryManager
{
	public EnemyManager(Game context, EnemyFactory enemyFactory) : base(context, enemyFactory)
	{
	}

	/// An enemy of the class meta.instanceType, made from meta (the enemy keeps it).
	public virtual Actor CreateActor(MetaActor meta)
	{
		return CreateFactoryObject(meta.instanceType, meta) as Actor;
	}

	/// Safe while the enemies are updating.
	public virtual void DestroyActor(Actor actor)
	{
		DestroyFactoryObject(actor);
	}

	/// The live enemy nearest to (x, y), null when there is none.
	public virtual Actor GetNearestEnemy(int x, int y)
	{
		Actor nearest = null;
		float best = float.MaxValue;
		for (int i = 0; i < numActive; i++)
		{
			Actor enemy = activeFactoryObjects[i] as Actor;
			float dx = enemy.px - x;
			float dy = enemy.py - y;
			if (dx * dx + dy * dy < best)
			{
				best = dx * dx + dy * dy;
				nearest = enemy;
			}
		}
		return nearest;
	}

	/// Data of an enemy of the class instanceType on the action layer, in the enemy team against
	/// the first ally team.
	public virtual MetaMKActor CreateMetaEnemy(int instanceType, int x, int y, int vx, int vy, int hp, MetaBehavior metaBehavior)
	{
		MetaMKActor meta = new MetaMKActor();
		meta.Init(null, context);
		meta.instanceType = instanceType;
		meta.x = x;
		meta.y = y;
		meta.vx = vx;
		meta.vy = vy;
		meta.hp = hp;
		meta.team = context.teamFactory.ENEMY1_TEAM;
		meta.targetTeam = context.teamFactory.ALLY1_TEAM;
		meta.metaLayer = context.actionLayer.metaLayer;
		meta.metaBehavior = metaBehavior;
		return meta;
	}
}
