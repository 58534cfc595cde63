using System;
using System.Collections.Generic;

/// <summary>
/// Plays the sounds and the music made by the SfxFactory. One music plays at a time:
/// FadeToMusic fades the current one out while the new one fades in, over a number of frames
/// that Update counts. currentMusicId is the music last asked for (-1 for none).
/// </summary>
[Serializable]
public class Jukebox
{
	public static int DEFAULT_FADE_FRAMES = 36;
	public static int DEFAULT_MIN_DISTANCE = 200;
	public static int DEFAULT_MAX_DISTANCE = 1500;

	private static Jukebox _instance;

	private SfxFactory _factory;
	private float _fxVolume = 1f;
	private float _musicVolume = 1f;
	private bool _soundOn = true;
	private bool _musicOn = true;

	private int _currentMusicId = -1;
	private Sound _music;
	private List<Sound> _musicsFadingOut = new List<Sound>();
	private List<Sound> _sounds = new List<Sound>();
	private List<Sound2D> _sounds2D = new List<Sound2D>();
	private int _lastSoundId = -1;

	public Jukebox(SfxFactory factory)
	{
		_factory = factory;
		_instance = this;
	}

	public static Jukebox getinstance()
	{
		return _instance;
	}

	public virtual SfxFactory factory
	{
		get { return _factory; }
	}

	public virtual int currentMusicId
	{
		get { return _currentMusicId; }
	}

	public virtual int lastSoundId
	{
		get { return _lastSoundId; }
	}

	public virtual float fxVolume
	{
		get { return _fxVolume; }
	}

	public virtual float musicVolume
	{
		get { return _musicVolume; }
	}

	/// <summary>
	/// Sound and music on/off (the player's toggles), kept apart from the volumes: while off,
	/// they play at 0, whatever volume is set.
	/// </summary>
	public virtual bool soundOn
	{
		get { return _soundOn; }
	}

	public virtual bool musicOn
	{
		get { return _musicOn; }
	}

	private float playedFxVolume
	{
		get { return _soundOn ? _fxVolume : 0f; }
	}

	private float playedMusicVolume
	{
		get { return _musicOn ? _musicVolume : 0f; }
	}

	public virtual void SetSoundOn(bool on)
	{
		_soundOn = on;
		SetFxVolume(_fxVolume);
	}

	public virtual void SetMusicOn(bool on)
	{
		_musicOn = on;
		SetMusicVolume(_musicVolume);
	}

	private Sound CreateSound(int id)
	{
		if (id < 0 || _factory == null || _factory.GetClassLink(id) == null)
			return null;
		return _factory.GetNewInstance(id) as Sound;
	}

	/// <summary>
	/// Plays sound id once at the effects volume.
	/// </summary>
	public virtual Sound PlaySound(int id)
	{
		Sound s = CreateSound(id);
		if (s == null)
			return null;
		_lastSoundId = id;
		s.volume = playedFxVolume;
		s.Play(false);
		_sounds.Add(s);
		return s;
	}

	public virtual Sound2D PlaySound2D(int id, Actor emitter, bool loop)
	{
		return PlaySound2D(id, emitter, loop, DEFAULT_MIN_DISTANCE, DEFAULT_MAX_DISTANCE);
	}

	/// <summary>
	/// Plays sound id from the emitter: its volume falls with the distance to the camera centre.
	/// </summary>
	public virtual Sound2D PlaySound2D(int id, Actor emitter, bool loop, int minDistance, int maxDistance)
	{
		Sound s = CreateSound(id);
		if (s == null)
			return null;
		_lastSoundId = id;
		Sound2D s2 = new Sound2D(s, emitter, minDistance, maxDistance);
		s2.volume = playedFxVolume;
		s2.Play(loop);
		_sounds2D.Add(s2);
		return s2;
	}

	public virtual void DestroySound(Sound2D s)
	{
		if (s == null)
			return;
		_sounds2D.Remove(s);
		s.Destroy();
	}

	public virtual void FadeToMusic(int id)
	{
		FadeToMusic(id, DEFAULT_FADE_FRAMES);
	}

	/// <summary>
	/// Fades the music playing out and music id in over frames frames (at once when frames is
	/// 0). Asking again for the music already chosen changes nothing.
	/// </summary>
	public virtual void FadeToMusic(int id, int frames)
	{
		if (id == _currentMusicId && _music != null)
			return;
		FadeOutMusic(frames);
		_currentMusicId = id;
		_music = CreateSound(id);
		if (_music == null)
			return;
		if (frames > 0)
		{
			_music.fade = 0f;
			_music.fadeStep = 1f / frames;
		}
		else
		{
			_music.fade = 1f;
			_music.fadeStep = 0f;
		}
		_music.volume = playedMusicVolume * _music.fade;
		_music.Play(true);
	}

	/// <summary>
	/// Fades every music out over frames frames and destroys them; no music is chosen after.
	/// </summary>
	public virtual void FadeAllMusicToDestroy(int frames)
	{
		FadeOutMusic(frames);
		_currentMusicId = -1;
	}

	private void FadeOutMusic(int frames)
	{
		if (_music != null)
		{
			_musicsFadingOut.Add(_music);
			_music = null;
		}
		for (int i = _musicsFadingOut.Count - 1; i >= 0; i--)
		{
			Sound m = _musicsFadingOut[i];
			if (frames > 0)
				m.fadeStep = -1f / frames;
			else
			{
				m.Destroy();
				_musicsFadingOut.RemoveAt(i);
			}
		}
	}

	public virtual void SetMusicVolume(float v)
	{
		_musicVolume = System.Math.Max(0f, System.Math.Min(1f, v));
		if (_music != null)
			_music.volume = playedMusicVolume * _music.fade;
		for (int i = 0; i < _musicsFadingOut.Count; i++)
			_musicsFadingOut[i].volume = playedMusicVolume * _musicsFadingOut[i].fade;
	}

	public virtual void SetFxVolume(float v)
	{
		_fxVolume = System.Math.Max(0f, System.Math.Min(1f, v));
		for (int i = 0; i < _sounds.Count; i++)
			_sounds[i].volume = playedFxVolume;
		for (int i = 0; i < _sounds2D.Count; i++)
			_sounds2D[i].volume = playedFxVolume;
	}

	/// <summary>
	/// One frame: music fades, finished sounds released, actor sounds follow their distance.
	/// </summary>
	public virtual void Update()
	{
		if (_music != null && _music.fadeStep != 0f)
		{
			_music.fade = System.Math.Min(1f, _music.fade + _music.fadeStep);
			if (_music.fade >= 1f)
				_music.fadeStep = 0f;
			_music.volume = playedMusicVolume * _music.fade;
		}
		for (int i = _musicsFadingOut.Count - 1; i >= 0; i--)
		{
			Sound m = _musicsFadingOut[i];
			m.fade = System.Math.Max(0f, m.fade + m.fadeStep);
			m.volume = playedMusicVolume * m.fade;
			if (m.fade <= 0f)
			{
				m.Destroy();
				_musicsFadingOut.RemoveAt(i);
			}
		}
		for (int i = _sounds.Count - 1; i >= 0; i--)
		{
			if (!_sounds[i].isPlaying)
			{
				_sounds[i].Destroy();
				_sounds.RemoveAt(i);
			}
		}
		for (int i = _sounds2D.Count - 1; i >= 0; i--)
		{
			Sound2D s = _sounds2D[i];
			// A one-shot that has ended is released; loops stay until DestroySound.
			if (!s.isPlaying && !s.sound.loop)
			{
				s.Destroy();
				_sounds2D.RemoveAt(i);
			}
			else
				s.Update();
		}
	}
}
