/*
 * Runs an options panel whose arrows and labels change language, control scheme, sound effects and
 * music, and whose calibrate button recalibrates the accelerometer. Each handler changes the
 * setting in SK_GamePrefs or SK_VersionInfo and then calls Refresh. Refresh rewrites every label
 * from the stored settings, so the widget keeps no copy of them. Destroy removes the listeners
 * that the constructor added, using the same handlers and the same null checks.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class OptionsWidget : ObjectView
{
	private ButtonSelectGroup _btnGroup;

	private MovieClip _visual;

	private SK_GamePrefs gamePrefs
	{
		get
		{
			return (FileManager.getinstance().gamePrefs as SK_GamePrefs);
		}
	}

	public virtual TextField musicTxt
	{
		get
		{
			return (visual.getChildByName("musicTxt") as TextField);
		}
	}

	public virtual MovieClip nextMusic
	{
		get
		{
			return (visual.getChildByName("nextMusic") as MovieClip);
		}
	}

	public virtual MovieClip prevMusic
	{
		get
		{
			return (visual.getChildByName("prevMusic") as MovieClip);
		}
	}

	public virtual TextField sfxTxt
	{
		get
		{
			return (visual.getChildByName("sfxTxt") as TextField);
		}
	}

	public virtual MovieClip nextSfx
	{
		get
		{
			return (visual.getChildByName("nextSfx") as MovieClip);
		}
	}

	public virtual MovieClip prevSfx
	{
		get
		{
			return (visual.getChildByName("prevSfx") as MovieClip);
		}
	}

	public virtual TextField languageTxt
	{
		get
		{
			return (visual.getChildByName("languageTxt") as TextField);
		}
	}

	public virtual MovieClip nextLanguage
	{
		get
		{
			return (visual.getChildByName("nextLanguage") as MovieClip);
		}
	}

	public virtual MovieClip prevLanguage
	{
		get
		{
			return (visual.getChildByName("prevLanguage") as MovieClip);
		}
	}

	public virtual MovieClip calibrateBtn
	{
		get
		{
			return (visual.getChildByName("calibrateBtn") as MovieClip);
		}
	}

	public virtual TextField qualityTxt
	{
		get
		{
			return (visual.getChildByName("qualityTxt") as TextField);
		}
	}

	public virtual MovieClip nextQuality
	{
		get
		{
			return (visual.getChildByName("nextQuality") as MovieClip);
		}
	}

	public virtual MovieClip prevQuality
	{
		get
		{
			return (visual.getChildByName("prevQuality") as MovieClip);
		}
	}

	public OptionsWidget(MovieClip visual) : base(visual)
	{
		_btnGroup = new ButtonSelectGroup();
		_visual = visual;
		// The language controls are optional in the visual and are checked for null; every other
		// control is expected to be present, and if one is missing the as cast yields null and the
		// constructor throws.
		if (prevLanguage != null)
		{
			prevLanguage.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onPrev));
		}
		if (nextLanguage != null)
		{
			nextLanguage.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNext));
		}
		if (languageTxt != null)
		{
			// Tapping the language label steps forward, the same as the next arrow.
			languageTxt.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNext));
		}
		prevQuality.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onPrevControl));
		nextQuality.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNextControl));
		// The quality controls cycle the control scheme through SK_VersionInfo; tapping the label
		// steps forward.
		qualityTxt.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNextControl));
		// Sound and music have only two states, so the previous arrow, the next arrow and the
		// label all call the same toggle.
		prevSfx.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onSfx));
		nextSfx.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onSfx));
		sfxTxt.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onSfx));
		prevMusic.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMusic));
		nextMusic.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMusic));
		musicTxt.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMusic));
		calibrateBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onCalibrate));
	}

	/// <summary>
	/// Detaches the handlers the constructor attached, then destroys the button group and drops the
	/// visual reference.
	/// </summary>
	public override void Destroy()
	{
		if (prevLanguage != null)
		{
			prevLanguage.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onPrev));
		}
		if (nextLanguage != null)
		{
			nextLanguage.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNext));
		}
		if (languageTxt != null)
		{
			languageTxt.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNext));
		}
		prevQuality.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onPrevControl));
		nextQuality.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNextControl));
		qualityTxt.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onNextControl));
		prevSfx.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onSfx));
		nextSfx.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onSfx));
		sfxTxt.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onSfx));
		prevMusic.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMusic));
		nextMusic.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMusic));
		musicTxt.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMusic));
		calibrateBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onCalibrate));
		_btnGroup.Destroy();
		_visual = null;
	}

	/// <summary>
	/// Prefs are fetched through FileManager each time; if gamePrefs is not an SK_GamePrefs, the as
	/// cast gives null and the call throws.
	/// </summary>
	private void onPrev(MouseEvent @event)
	{
		((FileManager.getinstance().gamePrefs as SK_GamePrefs)).PrevLanguage();
		Refresh();
	}

	private void onNext(MouseEvent @event)
	{
		((FileManager.getinstance().gamePrefs as SK_GamePrefs)).NextLanguage();
		Refresh();
	}

	private void onPrevControl(MouseEvent @event)
	{
		SK_VersionInfo.PrevControl();
		Refresh();
	}

	private void onNextControl(MouseEvent @event)
	{
		SK_VersionInfo.NextControl();
		Refresh();
	}

	private void onSfx(MouseEvent @event)
	{
		SK_GamePrefs prefs = (FileManager.getinstance().gamePrefs as SK_GamePrefs);
		prefs.ToggleSound();
		Refresh();
	}

	private void onMusic(MouseEvent @event)
	{
		SK_GamePrefs prefs = (FileManager.getinstance().gamePrefs as SK_GamePrefs);
		prefs.ToggleMusic();
		Refresh();
	}

	/// <summary>
	/// Calibrates through KeyManager and gives feedback with a flash screen and a sound; Refresh
	/// shows this button only under accelerometer controls.
	/// </summary>
	private void onCalibrate(MouseEvent @event)
	{
		KeyManager.CalibratreAcc();
		ScreenManager.getinstance().CreateFlashScreen(16777215, 5);
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_FIRE);
		Refresh();
	}

	/// <summary>
	/// Rewrites every label from the current settings and can be called after any change; the
	/// language label is updated only when it exists.
	/// </summary>
	public override void Refresh()
	{
		if (languageTxt != null)
		{
			languageTxt.text = TextFactory.getinstance().language.fullName;
		}
		int controlsId = SK_VersionInfo.controlsId;
		// The control label is set only for touch, joystick and accelerometer; any other
		// controlsId leaves the previous text in place.
		if (controlsId == SK_VersionInfo.TYPE_TOUCH)
		{
			qualityTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_TOUCH_0);
		}
		else if (controlsId == SK_VersionInfo.TYPE_JOYSTICK)
		{
			qualityTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_JOYSTICK_0);
		}
		else if (controlsId == SK_VersionInfo.TYPE_ACC)
		{
			qualityTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_ACCELEROMETER_0);
		}
		SK_GamePrefs prefs = (FileManager.getinstance().gamePrefs as SK_GamePrefs);
		// The on and off labels come from TextFactory ids, so they follow the language picked by
		// onPrev or onNext.
		musicTxt.text = ((!prefs.musicOn) ? TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_OFF_0) : TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_ON_0));
		sfxTxt.text = ((!prefs.soundOn) ? TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_OFF_0) : TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_ON_0));
		calibrateBtn.visible = SK_VersionInfo.IsControlAcc();
	}
}
