using System;

/// <summary>
/// A screen that plays its clip once, idling while it plays, and removes itself on the last
/// frame.
/// </summary>
[Serializable]
public class WaitForTheEndScreen : FlashScreen
{
	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		state = STATE_IDLE;
		animation.looping = false;
		animation.SetCurrentFrame(1);
		animation.PlayAnim();
	}

	public override void Update(MainGame context)
	{
		base.Update(context);
		if (isInit && animation.isFinished)
			ScreenManager.getinstance().RemoveScreen(this);
	}
}
