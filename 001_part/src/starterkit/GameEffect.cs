using System;

/// An animation shown in a layer, below or above the actors, made by GameEffectManager from a
/// MetaGameEffect (idAnim, containerId, lifeTime, looping). It plays its animation; a
/// non-looping effect goes when its animation ends, and any effect goes when its lifeTime (frames,
/// -1 for none) runs out. The others stay until their owner destroys them.
[Serializable]
public class GameEffect : Actor
{
	private FlashAnimation _animation;
	private double _waitime;
	private bool _looping;

	public GameEffect()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		MetaGameEffect meta = metaInfo as MetaGameEffect;
		_looping = meta != null && meta.looping;
		_waitime = meta == null ? -1 : meta.lifeTime;
		if (meta != null && meta.idAnim != -1)
		{
			_animation = AnimationManager.instance.CreateAnimation(meta.idAnim);
			_animation.looping = _looping;
			animationContainer.addChild(_animation);
		}
	}

	public override void Destroy()
	{
		base.Destroy();
		if (_animation != null)
		{
			Utils.LazyRemoveFromParent(_animation);
			AnimationManager.instance.Destroy(_animation);
			_animation = null;
		}
	}

	public override void Update(Game context)
	{
		base.Update(context);
		if (_waitime > 0)
		{
			_waitime -= context.speedManager.GetSpeed();
			if (_waitime <= 0)
			{
				context.gameEffectManager.DestroyGameEffect(this);
				return;
			}
		}
		if (_animation == null) return;
		// The last frame is shown once before a finished effect goes.
		if (!_looping && _animation.isFinished) context.gameEffectManager.DestroyGameEffect(this);
		else _animation.Update(context);
	}

	public virtual FlashAnimation animation
	{
		get { return _animation; }
	}

	/// Frames left before the effect goes (-1: no limit).
	public virtual double waitime
	{
		get { return _waitime; }
		set { _waitime = value; }
	}
}
