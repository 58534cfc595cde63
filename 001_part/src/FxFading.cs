/*
 * Shows an animation for a wait period counted down by game speed. It then drops the alpha by 0.1
 * per update and destroys itself when fully transparent.
 */
using System;

[Serializable]
public class FxFading : GameEffect
{
	private float _waitime;
	
	public override double waitime { get { return _waitime; } set { _waitime = (float)value; } }
	
	public FxFading()
	{
		_waitime = 30;
	}
	
	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		
		// Init replaces the constructor's 30 with 300; a caller must set waitime after Init to use
		// another delay.
		_waitime = 300;
	}
	
	public override void Update(Game context)
	{
		base.Update(context);
		
		if (_waitime < 0)
		{
			animation.alpha -= 0.1f;
			if (animation.alpha <= 0)
			{
				context.gameEffectManager.DestroyGameEffect(this);
			}
		}else{
			_waitime -= context.speedManager.GetSpeed();
		}
	}
}
