/*
 * Shows a boss warning overlay that plays the warning sound on Init and displays either the
 * warning clip or the finalBoss clip, as chosen by SetFinalBoss through Refresh.
 */
using System;
using UnityEngine;

[Serializable]
public class WarningScreen : WaitForTheEndScreen
{
	private bool _finalBoss;

	public virtual MovieClip finalBoss
	{
		get
		{
			return (visual.getChildByName("finalBoss") as MovieClip);
		}
	}

	public virtual MovieClip warning
	{
		get
		{
			return (visual.getChildByName("warning") as MovieClip);
		}
	}

	public WarningScreen()
	{
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_finalBoss = false;
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_WARNING);
		if (Stage.STAGE_WIDTH == 1024)
		{
			// On a 1024-wide stage the animation is placed at an absolute 32, 64 instead of being
			// shifted.
			animation.x = 32;
			animation.y = 64;
		}
	}

	public virtual void SetFinalBoss(bool b)
	{
		_finalBoss = b;
		Refresh();
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_LEVELUP_SCREEN);
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		// Both clips are held on the parent animation's current frame, so whichever one is visible
		// matches it.
		warning.gotoAndStop(animation.currentFrame);
		finalBoss.gotoAndStop(animation.currentFrame);
	}

	public override void Refresh()
	{
		base.Refresh();
		warning.visible = !_finalBoss;
		finalBoss.visible = _finalBoss;
	}
}
