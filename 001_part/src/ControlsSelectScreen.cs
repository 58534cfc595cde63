/*
 * Lets the player pick one of three control schemes, stored in the shared
 * SK_VersionInfo.controlsId. Each option button writes its type and calls Refresh, which derives
 * everything shown from that value: the highlighted button in the group, the calibrate button and
 * the active state of the joystick object. Closing this screen opens the controls screen.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class ControlsSelectScreen : SK_Screen
{
	private SK_Game _context;
	private ButtonSelectGroup _btnGroup;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		ok.addEventListener(MouseEvent.MOUSE_DOWN, onOk);
		calibrate.addEventListener(MouseEvent.MOUSE_DOWN, onCalibrate);
		// The group is filled before the Refresh at the end of Init, because Refresh selects
		// through it.
		_btnGroup = new ButtonSelectGroup();
		_btnGroup.AddButton(touch);
		_btnGroup.AddButton(acc);
		_btnGroup.AddButton(joystick);
		_context = context as SK_Game;
		animation.playChildren = false;
		InitOkBtn(ok);
		touch.addEventListener(MouseEvent.MOUSE_DOWN, onTouch);
		acc.addEventListener(MouseEvent.MOUSE_DOWN, onAcc);
		joystick.addEventListener(MouseEvent.MOUSE_DOWN, onJoystick);
		BlockMouseInput();
		Refresh();
		DisplayObject back = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if ((object) back != null) ResolutionManager.SetBackgroundScale(back);
	}

	public override void Destroy ()
	{
		// The controls screen is shown before the base teardown, so closing this selector leads
		// there.
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_CONTROLS_SCREEN);
		base.Destroy();
	}

	private void onTouch (MouseEvent @event)
	{
		SK_VersionInfo.controlsId = SK_VersionInfo.TYPE_TOUCH;
		Refresh();
	}

	private void onAcc (MouseEvent @event)
	{
		SK_VersionInfo.controlsId = SK_VersionInfo.TYPE_ACC;
		Refresh();
	}

	private void onJoystick (MouseEvent @event)
	{
		SK_VersionInfo.controlsId = SK_VersionInfo.TYPE_JOYSTICK;
		Refresh();
	}

	public virtual void onOk (MouseEvent @event)
	{
		Close(true);
	}

	private void onCalibrate (MouseEvent @event)
	{
		// Besides calibrating, this creates a flash screen and plays a sound.
		KeyManager.CalibratreAcc();
		ScreenManager.getinstance().CreateFlashScreen(16777215, 5);
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_FIRE);
	}

	public override void Refresh ()
	{
		base.Refresh();
		// Example: after onAcc sets TYPE_ACC, acc is selected, calibrate becomes visible and the
		// joystick object is deactivated. An id matching none of the three types leaves the group
		// selection as it was but still hides calibrate and deactivates the joystick.
		int controlsId = SK_VersionInfo.controlsId;
		if (controlsId == SK_VersionInfo.TYPE_TOUCH) {
			_btnGroup.SelectButton(touch);
		} else if (controlsId == SK_VersionInfo.TYPE_JOYSTICK) {
			_btnGroup.SelectButton(joystick);
		} else if (controlsId == SK_VersionInfo.TYPE_ACC) {
			_btnGroup.SelectButton(acc);
		} 
		calibrate.visible = SK_VersionInfo.controlsId == SK_VersionInfo.TYPE_ACC;
		FF_Main.joyStickObj.active = SK_VersionInfo.controlsId == SK_VersionInfo.TYPE_JOYSTICK;
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_CONTROLSSELECT_SCREEN);
	}

	public virtual MovieClip ok {
		get {
			return panel.getChildByName("ok")as MovieClip;
		}
	}

	public virtual MovieClip calibrate {
		get {
			return panel.getChildByName("calibrate")as MovieClip;
		}
	}

	public virtual ButtonSelect touch {
		get {
			return panel.getChildByName("touch")as ButtonSelect;
		}
	}

	public virtual ButtonSelect acc {
		get {
			return panel.getChildByName("acc")as ButtonSelect;
		}
	}

	public virtual ButtonSelect joystick {
		get {
			return panel.getChildByName("joystick")as ButtonSelect;
		}
	}

}
