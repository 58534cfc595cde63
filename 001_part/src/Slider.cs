/*
 * Maps a fraction _prct, clamped to 0..1, onto a frame of the slider clip. Pressing the clip
 * subscribes to the stage's mouse move and mouse up events. Each move sets prct from the mouse x
 * and runs the callback. Mouse up removes both stage listeners. Destroy removes every listener and
 * releases the callback.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Event = UnityEngine.Event;
using Object = UnityEngine.Object;

[Serializable]
public class Slider
{
	private MovieClip _visual;

	private Callback _slideCallback;

	private double _prct;

	private Stage _stage;

	public Slider(MovieClip visual, Callback slideCallback)
	{
		_prct = 1.0;
		_visual = visual;
		_visual.addEventListener(MouseEvent.MOUSE_DOWN, onClickSlider);
		_visual.buttonMode = true;
		_slideCallback = slideCallback;
		UpdateVisual();
	}

	public virtual void Destroy()
	{
		_visual.removeEventListener(MouseEvent.MOUSE_DOWN, onClickSlider);
		StopSoundSlider(null);
		_stage = null;
		_visual = null;
		_slideCallback.Destroy();
		_slideCallback = null;
	}

	private void UpdateVisual()
	{
		// Frame 1 is the empty end. With 11 frames, prct 0 gives frame 1, 0.5 gives frame 6 and 1
		// gives frame 11.
		int frame = (int)Math.Floor((float)(_prct * (_visual.totalFrames - 1) + 1.0));
		_visual.gotoAndStop(frame);
	}

	private void onClickSlider(MouseEvent @event)
	{
		// The stage is read from the clip on the first press and reused on later presses.
		if (RuntimeServices.EqualityOperator((object)_stage, (object)null))
			_stage = _visual.stage;
		_stage.addEventListener(MouseEvent.MOUSE_MOVE, SetPrctOnMove);
		_stage.addEventListener(MouseEvent.MOUSE_UP, StopSoundSlider);
		// Calling the move handler at once makes a plain click, without any drag, set the value.
		SetPrctOnMove(null);
	}

	private void StopSoundSlider(Event e)
	{
		if (!RuntimeServices.EqualityOperator((object)_stage, (object)null))
		{
			_stage.removeEventListener(MouseEvent.MOUSE_MOVE, SetPrctOnMove);
			_stage.removeEventListener(MouseEvent.MOUSE_UP, StopSoundSlider);
		}
	}

	private void SetPrctOnMove(Event e)
	{
		// The mouse x is divided by the clip's unscaled width. The setter then clamps the result,
		// so dragging past either end pins the slider there.
		prct = _visual.mouseX / (_visual.width / _visual.scaleX) + 1 / _visual.totalFrames;
		_slideCallback.DoCallback();
	}

	public virtual double prct
	{
		get => _prct;
		set
		{
			_prct = Math.Max(0f, Math.Min(1f, (float)value));
			UpdateVisual();
		}
	}
}
