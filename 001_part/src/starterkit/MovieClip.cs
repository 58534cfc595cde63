using System;

/// <summary>
/// A container with a timeline (Flash's flash.display.MovieClip). Frames are numbered 1 to
/// totalFrames. A clip plays from frame 1 as soon as it is made; while it plays, each frame it is
/// drawn (onEnterFrame) moves it one frame on, back to 1 after the last. The placeholder art sets
/// totalFrames.
/// </summary>
[Serializable]
public class MovieClip : DisplayObjectContainer
{
	private int _currentFrame = 1;

	private int _totalFrames = 1;

	private bool _playing = true;

	public int currentFrame
	{
		get { return _currentFrame; }
	}

	public int totalFrames
	{
		get { return _totalFrames; }
		set
		{
			_totalFrames = System.Math.Max(1, value);
			if (_currentFrame > _totalFrames)
				_currentFrame = _totalFrames;
		}
	}

	public bool isPlaying
	{
		get { return _playing; }
	}

	public virtual void play()
	{
		_playing = true;
	}

	public virtual void stop()
	{
		_playing = false;
	}

	public virtual void gotoAndStop(int frame)
	{
		_currentFrame = Clamp(frame);
		_playing = false;
	}

	public virtual void gotoAndPlay(int frame)
	{
		_currentFrame = Clamp(frame);
		_playing = true;
	}

	/// <summary>
	/// Goes one frame on and stops; stays on the last frame.
	/// </summary>
	public virtual void nextFrame()
	{
		gotoAndStop(_currentFrame + 1);
	}

	public virtual void prevFrame()
	{
		gotoAndStop(_currentFrame - 1);
	}

	public override void onEnterFrame()
	{
		base.onEnterFrame();
		if (!_playing)
			return;
		_currentFrame = _currentFrame % _totalFrames + 1;
	}

	private int Clamp(int frame)
	{
		if (frame < 1)
			return 1;
		if (frame > _totalFrames)
			return _totalFrames;
		return frame;
	}
}
