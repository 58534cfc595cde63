/*
 * A modal message box that shows a text either as a one-button message or as a yes/no question,
 * and closes itself when a button is pressed, handing Close the stored callback. After the screen
 * is created, the caller sets it up with one of the InitMsgBox methods, which fill in the text and
 * font size and choose the button layout. The shorter Close overloads forward to the base
 * three-argument Close, filling in a null callback and quickClose false.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class QuestionBoxScreen : OpenCloseScreen
{
	/// <summary>
	/// Left at 0. This type tells InitMsgBox to choose the layout from whether any callback was
	/// given.
	/// </summary>
	[NonSerialized]
	public static int TYPE_AUTO;

	[NonSerialized]
	public static int TYPE_YES_NO = 1;

	[NonSerialized]
	public static int TYPE_OK = 2;

	/// <summary>
	/// Run when either ok or yes is pressed, because SetMsgBox stores its only callback here.
	/// </summary>
	private Callback _yesCallback;

	private Callback _noCallback;

	private TextField desc
	{
		get
		{
			return this.panel.getChildByName("desc") as TextField;
		}
	}

	private Button ok
	{
		get
		{
			return this.panel.getChildByName("ok") as Button;
		}
	}

	private Button yes
	{
		get
		{
			return this.panel.getChildByName("yes") as Button;
		}
	}

	private Button no
	{
		get
		{
			return this.panel.getChildByName("no") as Button;
		}
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		this.ok.addEventListener(MouseEvent.MOUSE_DOWN, this.onOk);
		this.yes.addEventListener(MouseEvent.MOUSE_DOWN, this.onYes);
		this.no.addEventListener(MouseEvent.MOUSE_DOWN, this.onNo);
		this.InitOkBtn(this.ok);
		this.InitOkBtn(this.yes);
		this.InitCancelBtn(this.no);
		this.BlockMouseInput();
		DisplayObject bkg = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if (bkg != null)
			ResolutionManager.SetBackgroundScale(bkg);
	}

	/// <summary>
	/// Removes the same three listeners that Init added.
	/// </summary>
	public override void RemoveListeners()
	{
		base.RemoveListeners();
		this.ok.removeEventListener(MouseEvent.MOUSE_DOWN, this.onOk);
		this.yes.removeEventListener(MouseEvent.MOUSE_DOWN, this.onYes);
		this.no.removeEventListener(MouseEvent.MOUSE_DOWN, this.onNo);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_QUESTIONBOX_SCREEN);
	}

	public override void Close(bool remove, Callback c, bool quickClose)
	{
		base.Close(remove, c, quickClose);
	}

	public override void Close(bool remove, Callback c)
	{
		base.Close(remove, c, false);
	}

	public override void Close(bool remove)
	{
		base.Close(remove, null, false);
	}

	private void onOk(FlashEvent e)
	{
		// ok uses the yes callback, since a message box stores its single callback in
		// _yesCallback.
		Close(true, _yesCallback);
	}

	public virtual void onYes(FlashEvent e)
	{
		Close(true, _yesCallback);
	}

	public virtual void onNo(FlashEvent e)
	{
		Close(true, _noCallback);
	}

	/// <summary>
	/// size is the font size applied to desc. The layout is chosen automatically.
	/// </summary>
	public virtual void InitMsgBox(int msgId, Callback yesCallback, Callback noCallback, int size)
	{
		InitMsgBox(msgId, yesCallback, noCallback, size, TYPE_AUTO);
	}

	public virtual void InitMsgBox(int msgId, Callback yesCallback, Callback noCallback, int size, int typeMsg)
	{
		this.desc.text = TextFactory.getinstance().GetMsg(msgId);
		TextFormat format = this.desc.getTextFormat();
		format.size = size;
		this.desc.setTextFormat(format);
		// Examples: TYPE_AUTO with only a no callback gives a question box; TYPE_AUTO with both
		// callbacks null gives a message box; TYPE_OK always gives a message box, keeping only
		// yesCallback even if a noCallback was passed.
		if ((typeMsg == TYPE_AUTO && (yesCallback != null || noCallback != null)) || typeMsg == TYPE_YES_NO)
		{
			this.SetQuestionBox(yesCallback, noCallback);
		}
		else
		{
			this.SetMsgBox(yesCallback);
		}
	}

	public virtual void InitMsgBoxWithString(string msgText, Callback yesCallback, Callback noCallback)
	{
		this.desc.text = msgText;
		TextFormat format = this.desc.getTextFormat();
		// The font size is fixed at 20, and Utils.SetMaxSizeOfTxtField is given the same 20 before
		// the format is applied.
		format.size = 20;
		Utils.SetMaxSizeOfTxtField(this.desc, 20);
		this.desc.setTextFormat(format);
		// Same rule as TYPE_AUTO: with no callbacks the box shows only ok, and with any callback
		// it asks yes/no.
		if (yesCallback == null && noCallback == null)
		{
			this.SetMsgBox(yesCallback);
		}
		else
		{
			this.SetQuestionBox(yesCallback, noCallback);
		}
	}

	private void SetMsgBox(Callback y)
	{
		// Only ok stays visible.
		this.yes.visible = false;
		this.no.visible = false;
		_yesCallback = y;
	}

	private void SetQuestionBox(Callback y, Callback n)
	{
		// Only yes and no stay visible. A null callback is stored as it is.
		this.ok.visible = false;
		_yesCallback = y;
		_noCallback = n;
	}
}
