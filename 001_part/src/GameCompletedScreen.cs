/*
 * End-of-game screen that fades to the UI music and closes on ok. Its Destroy opens the credits
 * screen and hands over this screen's callback, so the callback runs only when the credits close.
 * idleFrame and closeFrame replace the base frame numbers with 180 and 200.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class GameCompletedScreen : SK_Screen
{
	private SK_Game _context;
	private Callback _callback;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		ok.addEventListener(MouseEvent.MOUSE_DOWN, onOk);
		_context = context as SK_Game;
		animation.playChildren = false;
		InitOkBtn(ok);
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_UI);
		BlockMouseInput();
		Refresh();
		DisplayObject back = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if ((object) back != null) ResolutionManager.SetBackgroundScale(back);
	}

	public override void Destroy ()
	{
		base.Destroy();
		CreditsScreen credits = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_CREDITS_SCREEN)as CreditsScreen;
		// The callback is passed on unchanged; if none was set, the credits close without one.
		credits.callback = _callback;
	}

	private void onOk (MouseEvent @event)
	{
		Close(true);
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_GAMECOMPLETED_SCREEN);
	}

	public virtual MovieClip ok {
		get {
			return panel.getChildByName("ok")as MovieClip;
		}
	}

	protected override int idleFrame {
		get {
			return 180;
		}
	}

	protected override int closeFrame {
		get {
			return 200;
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
