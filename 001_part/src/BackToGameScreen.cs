/*
 * Countdown screen shown before play resumes: it plays a countdown sound on Init and again when
 * the animation reaches frames 30 and 60, and unpauses the game on Destroy.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class BackToGameScreen : WaitForTheEndScreen
{
	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_COUNTDOWN);
		// On a 1024-wide stage the animation is moved to a fixed position.
		if (Stage.STAGE_WIDTH == 1024)
		{
			animation.x = 32f;
			animation.y = 64f;
		}
	}

	public override void Destroy ()
	{
		base.Destroy();
		SK_Game.instance.Pause(false);
	}

	public override void Update (MainGame context)
	{
		base.Update(context);
		if (this.animation.currentFrame == 30 || this.animation.currentFrame == 60) Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_COUNTDOWN);
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_BACKTOGAMESCREEN);
	}

}
