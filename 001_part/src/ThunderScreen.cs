/*
 * Full-screen overlay that fades in by 0.01 alpha on each Update. Once Close is called, it fades
 * out by 0.005 on each Update and then removes itself from ScreenManager; starting from alpha 1,
 * that takes 200 updates.
 */
using System;
using UnityEngine;

[Serializable]
public class ThunderScreen : FlashScreen
{
	private bool _close;

	public ThunderScreen()
	{
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		animation.alpha = 0;
		_close = false;
		if (animation != null)
		{
			ResolutionManager.SetBackgroundScale(animation);
			animation.scaleX *= 1.2f;
			animation.scaleY *= 1.2f;
			// The 1.2 scale enlarges the visual by 20 percent, and the -75 shifts move it up and
			// left by 75 units on each axis.
			animation.x -= 75;
			animation.y -= 75;
		}
	}

	/// <summary>
	/// Only sets the fade-out flag; the screen is removed in Update once alpha reaches 0.
	/// </summary>
	public override void Close()
	{
		_close = true;
	}

	public override void Update(MainGame context)
	{
		base.Update(context);
		if (_close)
		{
			if (animation.alpha > 0)
			{
				animation.alpha -= 0.005f;
			}
			if (animation.alpha <= 0)
			{
				ScreenManager.getinstance().RemoveScreen(this);
			}
		}
		else
		{
			if (animation.alpha < 1)
			{
				animation.alpha += 0.01f;
			}
		}
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_THUNDER_SCREEN);
	}
}
