using System;

/// Makes and destroys the game effects: animations shown in a layer (CreateStaticFx) and the
/// game's own effect classes (CreateGameEffect). The explosion, fading and coin presets are the
/// game's (SK_GameEffectManager): this base has none.
[Serializable]
public class GameEffectManager : FactoryManager
{
	public GameEffectManager(Game context, GameEffectFactory gameEffectFactory) : base(context, gameEffectFactory)
	{
	}

	/// An effect of the class metaInfo.instanceType, made from metaInfo (the effect keeps it).
	public virtual Actor CreateGameEffect(MetaGameEffect metaInfo)
	{
		return CreateFactoryObject(metaInfo.instanceType, metaInfo) as Actor;
	}

	/// The animation animId at (x, y) of the layer, below or above its actors (containerId);
	/// it goes when its animation has played once.
	public GameEffect CreateStaticFx(int animId, int containerId, int x, int y, MetaLayer metaLayer)
	{
		return CreateStaticFx(animId, containerId, x, y, metaLayer, -1, false);
	}

	/// lifeTime: frames before it goes (-1: no limit); looping: it plays on until destroyed.
	public virtual GameEffect CreateStaticFx(int animId, int containerId, int x, int y, MetaLayer metaLayer, int lifeTime, bool looping)
	{
		MetaGameEffect metaInfo = MetaManager.getinstance().CreateMetaGameEffect(GameEffectFactory.ID_STATIC_FX, animId, containerId, x, y, lifeTime, looping, metaLayer);
		return CreateGameEffect(metaInfo) as GameEffect;
	}

	/// Safe while the effects are updating.
	public virtual void DestroyGameEffect(Actor gameEffect)
	{
		DestroyFactoryObject(gameEffect);
	}
}
