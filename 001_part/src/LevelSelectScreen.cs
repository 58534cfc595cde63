/*
 * Start screen for a run: pressing start closes the screen and, through the close callback,
 * launches the game via FF_Main. The listener added in Init is removed in RemoveListeners.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class LevelSelectScreen : SK_Screen
{
	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		startBtn.addEventListener(MouseEvent.MOUSE_DOWN, onStart);
		InitOkBtn(startBtn);
		animation.playChildren = false;
		// The paper backdrop is looked up on the animation rather than the panel, scaled for
		// resolution and then doubled on both axes.
		DisplayObject back = animation.getChildByClassName(SK_Screen.BACK_PAPER_CLASSNAME);
		if ((object) back != null)
		{
			ResolutionManager.SetBackgroundScale(back);
			back.scaleX = back.scaleX * 2;
			back.scaleY = back.scaleY * 2;
		}
		Refresh();
	}

	public override void RemoveListeners ()
	{
		base.RemoveListeners();
		startBtn.removeEventListener(MouseEvent.MOUSE_DOWN, onStart);
	}

	private void onStart (MouseEvent @event)
	{
		// The game launches only from the close callback, after the screen has finished closing.
		Close(true, new Callback(onStartclose, this));
	}

	private void onStartclose ()
	{
		(MainGame.instance as FF_Main).LaunchGame();
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_LEVELSELECT_SCREEN);
	}

	public virtual MovieClip startBtn {
		get {
			return panel.getChildByName("startBtn")as MovieClip;
		}
	}

	public virtual TextField startTxt {
		get {
			// The text field is the first child of the start button's second child.
			return(startBtn.getChildAt(1)as MovieClip).getChildAt(0)as TextField;
		}
	}

	public virtual TextField AUTO_0 {
		get {
			return panel.getChildByName("AUTO_0")as TextField;
		}
	}

	public virtual TextField AUTO_1 {
		get {
			return panel.getChildByName("AUTO_1")as TextField;
		}
	}

}
