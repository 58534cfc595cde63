/*
 * Lets the player change the language and pick between two network choices, and, when opened while
 * a game is running, pauses that game and offers a way back to the title screen. Init wires the
 * button listeners, hides and shifts several panel children, then calls Refresh. Refresh redraws
 * the language name, the main-menu button and the network selection from shared preferences and
 * game progress. Init records whether the game was running and already paused, so Destroy lifts
 * only a pause that this screen started.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class OptionsScreen : SK_Screen
{
	private OptionsWidget _options;

	/// <summary>
	/// Game context cast to SK_Game. It is used for the pause calls and for the return to the title
	/// screen.
	/// </summary>
	private SK_Game _context;

	/// <summary>
	/// Snapshot of isInit taken in Init. It decides whether the screen pauses the game, whether it
	/// unpauses it in Destroy, and whether mainMenuBtn is shown.
	/// </summary>
	private bool _isIngame;

	/// <summary>
	/// Snapshot of the paused flag taken before this screen may pause the game.
	/// </summary>
	private bool _wasPaused;

	public OptionsScreen()
	{
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_options = new OptionsWidget(this.optionsMc);
		base.AddViews(_options);
		_context = (context as SK_Game);
		_isIngame = _context.isInit;
		_wasPaused = _context.paused;
		// The game is paused only if it is running and not already paused. Destroy repeats this
		// test, so it undoes only this screen's own pause: if the options screen opens over a
		// paused game, that game stays paused after the screen closes.
		if (_isIngame && !_wasPaused)
		{
			_context.Pause(true);
		}
		this.cancelBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onClickCancel);
		this.mainMenuBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onClickMenu);
		this.prevLanguage.addEventListener(MouseEvent.MOUSE_DOWN, this.onPrev);
		this.nextLanguage.addEventListener(MouseEvent.MOUSE_DOWN, this.onNext);
		// Clicking the language text steps forward, the same as the next arrow.
		this.languageTxt.addEventListener(MouseEvent.MOUSE_DOWN, this.onNext);
		this.gcBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onGC);
		this.ofBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onOF);
		this.animation.playChildren = false;
		this.InitOkBtn(this.cancelBtn);
		this.InitOkBtn(this.mainMenuBtn);
		this.InitOkBtn(this.prevLanguage);
		this.InitOkBtn(this.nextLanguage);
		this.BlockMouseInput();
		// Both network buttons are hidden here, but Refresh still selects or deselects them.
		gcBtn.visible = false;
		ofBtn.visible = false;
		this.AUTO_2.visible = false;
		this.panel.getChildAt(2).visible = false;
		// Layout adjustment: the language controls and AUTO_1 move 180 to the right, optionsMc is
		// placed at the absolute x 330, and all of them move down by 45.
		prevLanguage.x += 180;
		nextLanguage.x += 180;
		languageTxt.x += 180;
		AUTO_1.x += 180;
		optionsMc.x = 330;
		optionsMc.y += 45;
		prevLanguage.y += 45;
		nextLanguage.y += 45;
		languageTxt.y += 45;
		this.AUTO_1.y += 45;

		DisplayObject bkg = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if (bkg != null)
			ResolutionManager.SetBackgroundScale(bkg);

		// Refresh runs last, so the language text and the button states match the current
		// preferences.
		this.Refresh();
	}

	void onGC(MouseEvent e)
	{
		// The choice is written into the shared game progress. Refresh reads it back through
		// netWorkSelectedIsOF to update which button is selected.
		SK_GameProgress.getgameProgess().netWorkSelected = SK_GameProgress.NETWORK_GC;
		Refresh();
	}

	void onOF(MouseEvent e)
	{
		SK_GameProgress.getgameProgess().netWorkSelected = SK_GameProgress.NETWORK_OF;
		Refresh();
	}

	void onPrev(MouseEvent e)
	{
		SK_GamePrefs prefs = FileManager.getinstance().gamePrefs as SK_GamePrefs;
		// The preferences step to the previous language. Refresh then takes the displayed name
		// from TextFactory's current language.
		prefs.PrevLanguage();
		Refresh();
	}

	void onNext(MouseEvent e)
	{
		SK_GamePrefs prefs = FileManager.getinstance().gamePrefs as SK_GamePrefs;
		prefs.NextLanguage();
		Refresh();
	}

	public virtual void onClickCancel(MouseEvent e)
	{
		Close(true);
	}

	public override void Destroy()
	{
		base.Destroy();
		if (_isIngame && !_wasPaused)
		{
			_context.Pause(false);
		}
	}

	public virtual void onClickMenu(MouseEvent e)
	{
		// The message box only asks the question. Leaving happens in onBackToMenuYes, which is
		// passed as the yes callback.
		FF_Main.ShowMsgBox(SK_TextFactory.ID_QUESTION_QUIT, new Callback(onBackToMenuYes, this, null));
	}

	public virtual void onBackToMenuYes()
	{
		// The running game is scheduled for destruction before this screen closes to the title
		// screen through SK_Screen.CloseToScreen.
		_context.DestroyAfterUpdate();
		CloseToScreen(SK_ScreenFactory.ID_TITLE_SCREEN);
	}

	public override void Refresh()
	{
		base.Refresh();
		this.languageTxt.text = TextFactory.getinstance().language.fullName;
		this.mainMenuBtn.visible = _isIngame;
		eraseBtn.visible = false;

		// Exactly one of the two network buttons ends up selected. Any choice other than OF
		// selects gcBtn.
		if (SK_GameProgress.getgameProgess().netWorkSelectedIsOF)
		{
			ofBtn.Select();
			gcBtn.Deselect();
		}
		else
		{
			ofBtn.Deselect();
			gcBtn.Select();
		}
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_OPTIONS_SCREEN);
	}

	/// <summary>
	/// Each accessor looks its child up by name on every access. A missing child, or one of another
	/// type, gives null.
	/// </summary>
	public virtual ButtonSelect ofBtn
	{
		get
		{
			return this.panel.getChildByName("ofBtn") as ButtonSelect;
		}
	}

	public virtual ButtonSelect gcBtn
	{
		get
		{
			return this.panel.getChildByName("gcBtn") as ButtonSelect;
		}
	}

	public virtual MovieClip cancelBtn
	{
		get
		{
			return this.panel.getChildByName("cancelBtn") as MovieClip;
		}
	}

	public virtual MovieClip optionsMc
	{
		get
		{
			return this.panel.getChildByName("optionsMc") as MovieClip;
		}
	}

	public virtual MovieClip mainMenuBtn
	{
		get
		{
			return this.panel.getChildByName("mainMenuBtn") as MovieClip;
		}
	}

	public virtual MovieClip sponsorBtn
	{
		get
		{
			return this.panel.getChildByName("sponsorBtn") as MovieClip;
		}
	}

	public virtual MovieClip eraseBtn
	{
		get
		{
			return this.panel.getChildByName("eraseBtn") as MovieClip;
		}
	}

	public virtual TextField languageTxt
	{
		get
		{
			return this.panel.getChildByName("languageTxt") as TextField;
		}
	}

	public virtual MovieClip nextLanguage
	{
		get
		{
			return this.panel.getChildByName("nextLanguage") as MovieClip;
		}
	}

	public virtual MovieClip prevLanguage
	{
		get
		{
			return this.panel.getChildByName("prevLanguage") as MovieClip;
		}
	}

	public virtual TextField AUTO_1
	{
		get
		{
			return this.panel.getChildByName("AUTO_1") as TextField;
		}
	}

	public virtual TextField AUTO_2
	{
		get
		{
			return this.panel.getChildByName("AUTO_2") as TextField;
		}
	}
}
