/*
 * Screen that hosts a TrophySelectorView on its panel and closes when the cancel button is
 * pressed. Init attaches the view and the listener, and RemoveListeners detaches that same
 * listener, so the two must stay paired.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class AchievementScreen : SK_Screen
{
	private TrophySelectorView _achievementView;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		InitOkBtn(backBtn);
		_achievementView = new TrophySelectorView(panel, this);
		AddViews(_achievementView);
		backBtn.addEventListener(MouseEvent.MOUSE_DOWN, onBack);
		BlockMouseInput();
		Refresh();
		// Scaling runs only when the panel has a child of the blue backdrop class; without one the
		// step is skipped.
		DisplayObject back = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if ((object) back != null) ResolutionManager.SetBackgroundScale(back);
	}

	public override void RemoveListeners ()
	{
		base.RemoveListeners();
		backBtn.removeEventListener(MouseEvent.MOUSE_DOWN, onBack);
	}

	public virtual void onBack (MouseEvent @event)
	{
		Close(true);
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_ACHIEVEMENTS_SCREEN);
	}

	public virtual ButtonSelect backBtn {
		get {
			return panel.getChildByName("cancelBtn")as ButtonSelect;
		}
	}

}
