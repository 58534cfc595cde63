using System;
using System.Collections.Generic;

/// <summary>
/// A screen made by ScreenManager. Init builds its clip with CreateVisual and puts it on top of
/// the screens; Update runs once a frame (the animation steps, then ShowIdle while idle);
/// Refresh refreshes the views added with AddViews; Destroy takes the clip and its views away.
/// animation, panel and visual are the same clip, the one CreateVisual made.
/// </summary>
[Serializable]
public class FlashScreen : FactoryObject
{
	public static int STATE_OPEN = 0;
	public static int STATE_IDLE = 1;
	public static int STATE_CLOSE = 2;

	/// <summary>
	/// Hit area of the mouse blocker, wide enough to cover any stage around the screen.
	/// </summary>
	public static int BLOCKER_SIZE = 4000;

	public int state;

	private FlashAnimation _animation;
	private MovieClip _screenClip;
	private MovieClip _blocker;
	private List<ObjectView> _views = new List<ObjectView>();
	private List<MovieClip> _okBtns = new List<MovieClip>();

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		state = STATE_OPEN;
		_screenClip = new MovieClip();
		_screenClip.name = GetType().Name;
		_animation = CreateVisual();
		if (_animation == null)
			_animation = new FlashAnimation();
		_screenClip.addChild(_animation);
		ScreenManager manager = ScreenManager.getinstance();
		if (manager != null)
			manager.AddScreenClip(this);
	}

	/// <summary>
	/// The screen's art; screens return AnimationManager.CreateAnimation(their id). The default is
	/// a blank clip.
	/// </summary>
	public virtual FlashAnimation CreateVisual()
	{
		return new FlashAnimation();
	}

	public FlashAnimation animation
	{
		get { return _animation; }
	}

	public MovieClip panel
	{
		get { return _animation; }
	}

	public MovieClip visual
	{
		get { return _animation; }
	}

	/// <summary>
	/// What ScreenManager holds in its container: the mouse blocker (if any) under the animation.
	/// </summary>
	public MovieClip screenClip
	{
		get { return _screenClip; }
	}

	public virtual void Update(MainGame context)
	{
		if (_animation != null)
			_animation.Update(context != null ? context.game : null);
		if (state == STATE_IDLE && isInit)
			ShowIdle(context);
	}

	/// <summary>
	/// Called every frame while the screen is idle; screens animate their content here.
	/// </summary>
	public virtual void ShowIdle(MainGame context)
	{
	}

	public virtual void Refresh()
	{
		for (int i = 0; i < _views.Count; i++)
			_views[i].Refresh();
	}

	public virtual void Show()
	{
		visual.visible = true;
	}

	public virtual void Hide()
	{
		visual.visible = false;
	}

	/// <summary>
	/// Takes the screen away at once.
	/// </summary>
	public virtual void Close()
	{
		ScreenManager.getinstance().RemoveScreen(this);
	}

	/// <summary>
	/// Views refreshed with the screen and destroyed with it (their Update stays with the screen).
	/// </summary>
	public virtual void AddViews(params ObjectView[] views)
	{
		for (int i = 0; i < views.Length; i++)
		{
			if (views[i] != null && !_views.Contains(views[i]))
				_views.Add(views[i]);
		}
	}

	/// <summary>
	/// Makes b a button of this screen: hand cursor, the ok sound when pressed and the roll-over
	/// sound.
	/// </summary>
	public virtual void InitOkBtn(MovieClip b)
	{
		if (b == null || _okBtns.Contains(b))
			return;
		b.buttonMode = true;
		b.mouseEnabled = true;
		b.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onOkBtnDown));
		b.addEventListener(MouseEvent.ROLL_OVER, new js_event(this.onOkBtnOver));
		_okBtns.Add(b);
	}

	public virtual void InitCancelBtn(MovieClip b)
	{
		InitOkBtn(b);
	}

	private void onOkBtnDown(FlashEvent e)
	{
		Jukebox jukebox = Jukebox.getinstance();
		if (jukebox != null && jukebox.factory != null)
			jukebox.PlaySound(jukebox.factory.uiOkSoundId);
	}

	private void onOkBtnOver(FlashEvent e)
	{
		Jukebox jukebox = Jukebox.getinstance();
		if (jukebox != null && jukebox.factory != null)
			jukebox.PlaySound(jukebox.factory.uiRollOverSoundId);
	}

	/// <summary>
	/// Puts a screen-wide catcher under the screen's clip, so clicks do not reach the screens and
	/// the game below it.
	/// </summary>
	public virtual void BlockMouseInput()
	{
		if (_blocker != null || _screenClip == null)
			return;
		_blocker = new MovieClip();
		_blocker.name = "mouseBlocker";
		_blocker.hitArea.x = -BLOCKER_SIZE / 2;
		_blocker.hitArea.y = -BLOCKER_SIZE / 2;
		_blocker.hitArea.width = BLOCKER_SIZE;
		_blocker.hitArea.height = BLOCKER_SIZE;
		_blocker.mouseEnabled = true;
		_blocker.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBlockedClick));
		_screenClip.addChildAt(_blocker, 0);
	}

	private void onBlockedClick(FlashEvent e)
	{
		// The click stops here: nothing under the screen gets it.
	}

	/// <summary>
	/// Stops the screen's buttons from answering; screens remove their own listeners in their
	/// override.
	/// </summary>
	public virtual void RemoveListeners()
	{
		for (int i = 0; i < _okBtns.Count; i++)
		{
			_okBtns[i].removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onOkBtnDown));
			_okBtns[i].removeEventListener(MouseEvent.ROLL_OVER, new js_event(this.onOkBtnOver));
		}
		_okBtns.Clear();
	}

	public override void Destroy()
	{
		if (!isInit)
			return;
		RemoveListeners();
		for (int i = 0; i < _views.Count; i++)
			_views[i].Destroy();
		_views.Clear();
		if (_blocker != null)
		{
			_blocker.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBlockedClick));
			_blocker = null;
		}
		if (_screenClip != null && _screenClip.parent != null)
			_screenClip.parent.removeChild(_screenClip);
		if (_animation != null)
		{
			if (AnimationManager.instance != null)
				AnimationManager.instance.Destroy(_animation);
			else
				_animation.ReleaseAnimation();
		}
		state = STATE_CLOSE;
		base.Destroy();
	}
}
