/*
 * Scrolling credits screen: each Update moves the creditroll up half a unit and puts it back at y
 * = 320 once it has passed above the top. An optional callback, set through the callback property
 * by whoever opens the screen, runs after the base teardown in Destroy.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class CreditsScreen : SK_Screen
{
	private SocialShareView _socialShareView;
	private Callback _callback;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_socialShareView = new SocialShareView(followCredits);
		AddViews(_socialShareView);
		followCredits.visible = false;
		back.addEventListener(MouseEvent.MOUSE_DOWN, onClickBack);
		this.PutBackToBeginning();
		InitOkBtn(back);
		BlockMouseInput();
		Refresh();
		DisplayObject background = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if ((object) background != null) ResolutionManager.SetBackgroundScale(background);
	}

	public override void Destroy ()
	{
		base.Destroy();
		// The callback is optional; when none was set, this step is skipped.
		if ((object) _callback != null) _callback.DoCallback();
	}

	private void PutBackToBeginning ()
	{
		creditroll.y = 320;
	}

	public override void Update (MainGame context)
	{
		base.Update(context);
		creditroll.y = creditroll.y - .5f;
		// Wrap test example: with a height of 400 the roll resets once y drops below -450, that is
		// 50 units after its bottom edge crosses zero.
		if (!(creditroll.y + creditroll.height + 50 >= 0)) this.PutBackToBeginning();
	}

	public virtual void onClickBack (MouseEvent @event)
	{
		Close(true);
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_CREDITS_SCREEN);
	}

	public virtual MovieClip creditroll {
		get {
			return panel.getChildByName("creditroll")as MovieClip;
		}
	}

	public virtual MovieClip back {
		get {
			return panel.getChildByName("back")as MovieClip;
		}
	}

	public virtual MovieClip followCredits {
		get {
			return panel.getChildByName("followCredits")as MovieClip;
		}
	}

	public virtual Callback callback {
		get {
			return _callback;
		}
		set {
			_callback = value;
		}
	}

}
