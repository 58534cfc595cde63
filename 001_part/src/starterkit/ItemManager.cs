using System;

/// Makes and destroys the items (pickups). The drop presets (SpawnCashBonus1 ..., SpawnCashFor,
/// SpawnHpIfCan) are the game's (SK_ItemManager): this base drops nothing.
[Serializable]
public class ItemManager : FactoryManager
{
	public ItemManager(Game context, ItemFactory itemFactory) : base(context, itemFactory)
	{
	}

	/// An item of the class meta.instanceType, made from meta (the item keeps it).
	public virtual Actor CreateActor(MetaActor meta)
	{
		return CreateFactoryObject(meta.instanceType, meta) as Actor;
	}

	/// Safe while the items are updating.
	public virtual void DestroyActor(Actor actor)
	{
		DestroyFactoryObject(actor);
	}
}
