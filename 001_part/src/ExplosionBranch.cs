/*
 * A single explosion particle: a randomly scaled, spinning animation that drifts with decaying
 * velocity and fades until it removes itself.
 */
using System;

[Serializable]
public class ExplosionBranch : Actor
{
	private FlashAnimation _anim;
	private double _rotSpeed;
	
	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		
		MetaGameEffect meta = metaObject as MetaGameEffect;
		
		_anim = AnimationManager.instance.CreateAnimation(meta.idAnim);
		animationContainer.addChild(_anim);
		
		// The scale falls in [0.5, 1.5), and the spin in [0, 10) degrees per update.
		_anim.scaleX = _anim.scaleY = Math.random() * 1 + 0.5f;
		
		_rotSpeed = Math.random() * 10;
	}
	
	public override void Destroy()
	{
		base.Destroy();
		DestroyAnimation();
	}
	
	private void DestroyAnimation()
	{
		if (_anim != null)
		{
			AnimationManager.instance.Destroy(_anim);
			_anim = null;
		}
	}
	
	public override void Update(Game context)
	{
		base.Update(context);
		
		// MOVE
		px += vx;
		py += vy;
		
		// Velocity decays by 5% each update, so the particle slows to a stop.
		vx *= 0.95f;
		vy *= 0.95f;
		
		// Starting from alpha 1, a particle fades out and is destroyed after 40 updates.
		animationContainer.alpha -= 0.025f;
		
		_anim.rotation = (float)(_anim.rotation + _rotSpeed);
		
		if (animationContainer.alpha <= 0)
		{
			context.gameEffectManager.DestroyGameEffect(this);
		}
	}
}
