using System;

/// Makes and destroys the heroes (the players' actors). The hero preset (CreateMetaHero) is the
/// game's (SK_HeroManager): this base has none.
[Serializable]
public class HeroManager : FactoryManager
{
	public HeroManager(Game context, ObjectFactory heroFactory) : base(context, heroFactory)
	{
	}

	/// A hero of the class meta.instanceType, made from meta (the hero keeps it).
	public virtual Actor CreateActor(MetaActor meta)
	{
		return CreateFactoryObject(meta.instanceType, meta) as Actor;
	}

	public virtual void DestroyActor(Actor actor)
	{
		DestroyFactoryObject(actor);
	}

	/// The first live hero, null when there is none.
	public virtual Actor GetPlayer1()
	{
		return numActive > 0 ? activeFactoryObjects[0] as Actor : null;
	}
}
