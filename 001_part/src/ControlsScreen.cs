/*
 * Simple screen whose ok button closes it; closing unpauses the game through the SK_Game context
 * stored in Init.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class ControlsScreen : SK_Screen
{
	private SK_Game _context;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		ok.addEventListener(MouseEvent.MOUSE_DOWN, onOk);
		// Destroy calls Pause on this field, so the context passed to Init must be an SK_Game.
		_context = context as SK_Game;
		InitOkBtn(ok);
		BlockMouseInput();
		Refresh();
		DisplayObject back = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if ((object) back != null) ResolutionManager.SetBackgroundScale(back);
	}

	public override void Destroy ()
	{
		// Unpausing happens before the base teardown runs.
		_context.Pause(false);
		base.Destroy();
	}

	public virtual void onOk (MouseEvent @event)
	{
		Close(true);
	}

	public override void Refresh ()
	{
		base.Refresh();
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_CONTROLS_SCREEN);
	}

	public virtual MovieClip ok {
		get {
			return panel.getChildByName("ok")as MovieClip;
		}
	}

}
