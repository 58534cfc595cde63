using System;

/// <summary>
/// A clip made by AnimationManager from the class registered under an animation id. Its frames
/// move only in Update(Game): speed frames per call, wrapping to frame 1 when looping, else
/// stopping on the last frame (isFinished). MovieClip's own autoplay is kept off.
/// </summary>
[Serializable]
public class FlashAnimation : MovieClip
{
	private AnimationAsset _metaAnimation;
	private bool _looping = true;
	private float _speed = 1f;
	private bool _animPlaying = true;
	private bool _finished;
	private bool _playChildren = true;
	private float _frameStep;

	public FlashAnimation()
	{
		stop();
	}

	/// <summary>
	/// Called by AnimationManager once the clip is made: back to frame 1, playing, looping.
	/// </summary>
	public virtual void InitAnimation(AnimationAsset asset)
	{
		_metaAnimation = asset;
		_looping = true;
		_speed = 1f;
		_animPlaying = true;
		_finished = false;
		_frameStep = 0f;
		stop();
		gotoAndStop(1);
	}

	public virtual void ReleaseAnimation()
	{
		_animPlaying = false;
		_frameStep = 0f;
	}

	/// <summary>
	/// One step of the animation; the owner calls it once a frame.
	/// </summary>
	public virtual void Update(Game context)
	{
		if (!_animPlaying)
			return;
		int total = totalFrames;
		int frame = currentFrame;
		if (total <= 1)
		{
			if (!_looping)
				Finish();
			return;
		}
		_frameStep += _speed;
		while (_frameStep >= 1f)
		{
			_frameStep -= 1f;
			if (frame < total)
				frame++;
			else if (_looping)
				frame = 1;
			else
				break;
		}
		if (frame != currentFrame)
			gotoAndStop(frame);
		if (!_looping && frame >= total)
			Finish();
	}

	private void Finish()
	{
		_animPlaying = false;
		_finished = true;
		_frameStep = 0f;
	}

	/// <summary>
	/// Jumps to the frame (clamped to the clip) and goes on from there if playing.
	/// </summary>
	public virtual void SetCurrentFrame(int frame)
	{
		int total = System.Math.Max(1, totalFrames);
		gotoAndStop(System.Math.Max(1, System.Math.Min(frame, total)));
		_frameStep = 0f;
		_finished = false;
	}

	public virtual void PlayAnim()
	{
		_animPlaying = true;
		_finished = false;
	}

	public virtual void StopAnim()
	{
		_animPlaying = false;
		_frameStep = 0f;
	}

	public virtual bool isAnimPlaying
	{
		get { return _animPlaying; }
	}

	/// <summary>
	/// True once a non-looping animation has reached its last frame.
	/// </summary>
	public virtual bool isFinished
	{
		get { return _finished; }
	}

	public virtual bool looping
	{
		get { return _looping; }
		set { _looping = value; }
	}

	public virtual float speed
	{
		get { return _speed; }
		set { _speed = value; }
	}

	public virtual AnimationAsset metaAnimation
	{
		get { return _metaAnimation; }
	}

	/// <summary>
	/// False stops every clip inside, so only code moves their frames; true lets them play again
	/// (buttons and nested animations excepted: they never play by themselves).
	/// </summary>
	public virtual bool playChildren
	{
		get { return _playChildren; }
		set
		{
			_playChildren = value;
			SetChildrenPlaying(this, value);
		}
	}

	private static void SetChildrenPlaying(DisplayObjectContainer c, bool play)
	{
		for (int i = 0; i < c.numChildren; i++)
		{
			DisplayObject d = c.getChildAt(i);
			if (d is FlashAnimation)
				continue;
			MovieClip mc = d as MovieClip;
			if (mc != null)
			{
				if (!play)
					mc.stop();
				else if (!(mc is Button))
					mc.play();
			}
			DisplayObjectContainer sub = d as DisplayObjectContainer;
			if (sub != null)
				SetChildrenPlaying(sub, play);
		}
	}
}
