/*
 * Base class for the game's screens. When the stage width is 1024 it offsets the animation, and it
 * implements CloseToScreen by removing listeners, closing, and then showing the target screen id,
 * after first running an optional callback.
 */
using System;
using UnityEngine;

[Serializable]
public class SK_Screen : OpenCloseScreen
{
	[NonSerialized]
	public static string BACK_BLEU_CLASSNAME = "FF_INTERFACES_SYMBOL_64";

	[NonSerialized]
	public static string BACK_PAPER_CLASSNAME = "FF_INTERFACES_SYMBOL_4";

	private Callback _closeCall;

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		if (Stage.STAGE_WIDTH == 1024)
		{
			this.animation.x = 32f;
			this.animation.y = 64f;
		}
	}

	public override void CloseToScreen(int i)
	{
		CloseToScreen(i, null);
	}

	public override void CloseToScreen(int i, Callback c)
	{
        RemoveListeners();
		_closeCall = c;
		// The target id travels as the callback argument to onClose, which runs _closeCall first
		// and then shows that screen.
		Close(true, new Callback(onClose, this, new int[1] { i }));
	}

	private void onClose(int screenId)
	{
		if (_closeCall != null)
		{
			_closeCall.DoCallback();
		}
		ScreenManager.getinstance().ShowScreen(screenId);
	}
}
