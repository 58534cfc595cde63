using System;

/// <summary>
/// A screen that opens, idles and closes on its own timeline: Init plays openFrame..idleFrame,
/// the screen then stops on idleFrame (Idle, then ShowIdle every frame); Close plays
/// closeFrame..last frame, then removes the screen (when asked) and runs the callback.
/// </summary>
[Serializable]
public class OpenCloseScreen : FlashScreen
{
	private Callback _closeCallback;
	private bool _removeOnClose;

	protected virtual int openFrame
	{
		get { return 1; }
	}

	protected virtual int idleFrame
	{
		get { return 10; }
	}

	/// <summary>
	/// The close part starts right after the idle frame unless a screen says otherwise.
	/// </summary>
	protected virtual int closeFrame
	{
		get { return idleFrame + 1; }
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		state = STATE_OPEN;
		animation.looping = false;
		animation.SetCurrentFrame(openFrame);
		animation.PlayAnim();
	}

	public override void Update(MainGame context)
	{
		base.Update(context);
		if (!isInit)
			return;
		if (state == STATE_OPEN)
		{
			int idle = System.Math.Min(idleFrame, animation.totalFrames);
			if (animation.currentFrame >= idle || animation.isFinished)
				Idle();
		}
		else if (state == STATE_CLOSE)
		{
			if (animation.isFinished)
				EndClose();
		}
	}

	/// <summary>
	/// The screen has opened: it stops on its idle frame and idles from now on.
	/// </summary>
	public virtual void Idle()
	{
		animation.StopAnim();
		animation.SetCurrentFrame(idleFrame);
		state = STATE_IDLE;
	}

	public override void Close()
	{
		Close(true);
	}

	public virtual void Close(bool remove)
	{
		Close(remove, null);
	}

	public virtual void Close(bool remove, Callback c)
	{
		Close(remove, c, false);
	}

	/// <summary>
	/// Plays the close part, closeFrame to the last frame (skipped when quickClose or when the
	/// clip has no close part); at its end the screen is removed if remove, then c runs. A screen
	/// already closing ignores it.
	/// </summary>
	public virtual void Close(bool remove, Callback c, bool quickClose)
	{
		if (!isInit || state == STATE_CLOSE)
			return;
		state = STATE_CLOSE;
		_removeOnClose = remove;
		_closeCallback = c;
		if (quickClose || closeFrame > animation.totalFrames)
		{
			EndClose();
			return;
		}
		animation.looping = false;
		// A screen whose idle already moved past closeFrame closes from where it is.
		animation.SetCurrentFrame(System.Math.Max(closeFrame, animation.currentFrame));
		animation.PlayAnim();
	}

	private void EndClose()
	{
		Callback c = _closeCallback;
		_closeCallback = null;
		if (_removeOnClose)
			ScreenManager.getinstance().RemoveScreen(this);
		else
		{
			animation.StopAnim();
			Hide();
		}
		if (c != null)
			c.DoCallback();
	}

	public virtual void CloseToScreen(int i)
	{
		CloseToScreen(i, null);
	}

	/// <summary>
	/// Closes, then runs c and shows screen i.
	/// </summary>
	public virtual void CloseToScreen(int i, Callback c)
	{
		Close(true, new Callback(new js_action(delegate
		{
			if (c != null)
				c.DoCallback();
			ScreenManager.getinstance().ShowScreen(i);
		}), this, null));
	}
}
