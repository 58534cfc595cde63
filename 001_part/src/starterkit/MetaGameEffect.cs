using System;

/// Data of a game effect: the animation it shows (idAnim), whether it is drawn above or below
/// the actors (containerId, GameEffectContainerId), how long it lives in frames (lifeTime, -1 for
/// as long as its animation or its owner keeps it) and whether its animation loops.
/// instanceType is the effect class id (GameEffectFactory).
[Serializable]
public class MetaGameEffect : MetaActor
{
	public int idAnim;
	public int containerId;
	public int lifeTime;
	public bool looping;

	public MetaGameEffect()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		idAnim = -1;
		containerId = GameEffectContainerId.BELOW;
		lifeTime = -1;
		looping = false;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaGameEffect m = metaObject as MetaGameEffect;
		idAnim = m.idAnim;
		containerId = m.containerId;
		lifeTime = m.lifeTime;
		looping = m.looping;
	}
}
