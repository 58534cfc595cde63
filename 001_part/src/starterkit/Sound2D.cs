using System;

/// <summary>
/// A sound given off by an actor: full volume within minDistance of the camera centre, fading to
/// silence at maxDistance. Jukebox updates its volume every frame.
/// </summary>
[Serializable]
public class Sound2D
{
	private Sound _sound;
	private Actor _emitter;
	private int _minDistance;
	private int _maxDistance;
	private float _volume = 1f;

	public Sound2D(Sound sound, Actor emitter, int minDistance, int maxDistance)
	{
		_sound = sound;
		_emitter = emitter;
		_minDistance = minDistance;
		_maxDistance = System.Math.Max(minDistance + 1, maxDistance);
	}

	public virtual void Play(bool loop)
	{
		_sound.volume = _volume * GetDistanceFactor();
		_sound.Play(loop);
	}

	public virtual void Stop()
	{
		_sound.Stop();
	}

	public virtual bool isPlaying
	{
		get { return _sound.isPlaying; }
	}

	public virtual Sound sound
	{
		get { return _sound; }
	}

	public virtual Actor emitter
	{
		get { return _emitter; }
	}

	/// <summary>
	/// Volume before distance (the Jukebox's effects volume).
	/// </summary>
	public virtual float volume
	{
		get { return _volume; }
		set
		{
			_volume = value;
			_sound.volume = _volume * GetDistanceFactor();
		}
	}

	/// <summary>
	/// 1 near the camera centre, 0 at maxDistance and beyond, linear between.
	/// </summary>
	public virtual float GetDistanceFactor()
	{
		if (_emitter == null || _emitter.context == null || _emitter.context.camera == null)
			return 1f;
		GameCamera camera = _emitter.context.camera;
		double dx = _emitter.px - camera.GetX();
		double dy = _emitter.py - camera.GetY();
		double d = System.Math.Sqrt(dx * dx + dy * dy);
		if (d <= _minDistance)
			return 1f;
		if (d >= _maxDistance)
			return 0f;
		return (float)(1.0 - (d - _minDistance) / (_maxDistance - _minDistance));
	}

	public virtual void Update()
	{
		_sound.volume = _volume * GetDistanceFactor();
	}

	public virtual void Destroy()
	{
		_sound.Destroy();
		_emitter = null;
	}
}
