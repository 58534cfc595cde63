using System;
using UnityEngine;

/// <summary>
/// One sound or music: each game subclass gives its clip in GetClip. It plays through an
/// AudioSource on a GameObject of its own; a clip that does not load leaves it silent (no
/// GameObject is made and isPlaying stays false).
/// </summary>
[Serializable]
public class Sound
{
	private GameObject _go;
	private AudioSource _source;
	private float _volume = 1f;
	private bool _loop;

	// Fade level (0..1) the Jukebox multiplies the volume by, and its change per frame.
	internal float fade = 1f;
	internal float fadeStep;

	/// <summary>
	/// The clip to play; the game's sound classes load theirs from Resources.
	/// </summary>
	protected virtual AudioClip GetClip()
	{
		return null;
	}

	public virtual void Play(bool loop)
	{
		_loop = loop;
		AudioClip clip = GetClip();
		if (clip == null)
			return;
		if (_source == null)
		{
			_go = new GameObject(GetType().Name);
			_source = (AudioSource)_go.AddComponent(typeof(AudioSource));
		}
		_source.clip = clip;
		_source.loop = loop;
		_source.volume = _volume;
		_source.Play();
	}

	public virtual void Stop()
	{
		if (_source != null)
			_source.Stop();
	}

	public virtual bool isPlaying
	{
		get { return _source != null && _source.isPlaying; }
	}

	public virtual bool loop
	{
		get { return _loop; }
	}

	public virtual float volume
	{
		get { return _volume; }
		set
		{
			_volume = value;
			if (_source != null)
				_source.volume = value;
		}
	}

	public virtual void Destroy()
	{
		Stop();
		if (_go != null)
			UnityEngine.Object.Destroy(_go);
		_go = null;
		_source = null;
	}
}
