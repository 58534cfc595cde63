/*
 * Stores sound and music volume and a default quality level on top of GamePrefs, and pushes every
 * volume change to the Jukebox. Encode and Decode turn the preferences into a separator-joined
 * string and back, and the two must share the same field order.
 */
using System;

[System.Serializable]
public class SK_GamePrefs : GamePrefs
{
	private double _soundVolume;
	private double _musicVolume;
	private int _defaultQuality;
    
	/// <summary>
	/// The value is kept as given, and the Jukebox receives a hundredth of it, so the default 100
	/// becomes 1.0.
	/// </summary>
	public override double soundVolume
	{
		get
		{
			return _soundVolume;
		}
		
		set
		{
			_soundVolume = value;
			Jukebox.getinstance().SetFxVolume((float)(_soundVolume/100));
		}
	}
	
	public override double musicVolume
	{
		get
		{
			return _musicVolume;
		}
		
		set
		{
			_musicVolume = value;
			Jukebox.getinstance().SetMusicVolume((float)(_musicVolume/100));
		}
	}
    
    public SK_GamePrefs(MainGame main):base(main)
	{
		// Fields are set directly, not through the setters, so building the object does not touch
		// the Jukebox.
		_soundVolume = 100;
		_musicVolume = 100;
		_defaultQuality = GamePrefs.QUALITY_HIGH;
    }
    
    public override string Encode()
	{
		// Writes seven fields, each followed by the separator, with flags written as 1 or 0;
		// Decode shifts them off in this same order.
		return quality + GamePrefs.SEPARATOR +
				language + GamePrefs.SEPARATOR +
				((this.musicOn)? "1" : "0") + GamePrefs.SEPARATOR +
				((this.soundOn)? "1" : "0") + GamePrefs.SEPARATOR +
				((this.haveASaveFileOnPremiumAPI)? "1" : "0") + GamePrefs.SEPARATOR +
				this._soundVolume + GamePrefs.SEPARATOR +
				this._musicVolume + GamePrefs.SEPARATOR;
    }
    
    public override void Decode(string s)
	{
		UnityScript.Lang.Array elems = FlashUtils.mySplit(s, GamePrefs.SEPARATOR);
		this.quality = (int)FlashUtils.myParseFloat((string)elems.shift());
		this.language = (string)elems.shift();
		this.musicOn = (string)elems.shift() == "1";
		this.soundOn = (string)elems.shift() == "1";
		this.haveASaveFileOnPremiumAPI = (string)elems.shift() == "1";
		this._soundVolume = FlashUtils.myParseFloat((string)elems.shift());
		this._musicVolume = FlashUtils.myParseFloat((string)elems.shift());
		
		// A missing language, the literal text null, or a forced default in VersionInfo replaces
		// the decoded language before it is applied.
		if (language == "null" || language == null || VersionInfo.defaultLanguageForcedOnLoad)
			language = VersionInfo.defaultLanguage;
		SetLanguage(this.language);
		SetQuality(this.quality);
		
		Jukebox.getinstance().SetFxVolume((float)(_soundVolume/100));
		Jukebox.getinstance().SetMusicVolume((float)(_musicVolume/100));
		SetMusicOn(this.musicOn);
		SetSoundOn(this.soundOn);
    }
    
    public override void SetQuality(int iQuality)
	{
		base.SetQuality(iQuality);
		_defaultQuality = iQuality;
		UpdateQuality(iQuality);
    }
    
    public override void UpdateQuality()
	{
		UpdateQuality(-1);
    }
    
    public override void UpdateQuality(int i)
	{
		// -1 means reuse the quality last passed to SetQuality, or QUALITY_HIGH if none was
		// passed.
		if (i == -1)
			i = _defaultQuality;
		
		int quality = i;
		if (quality == GamePrefs.QUALITY_LOW) return;
		if (quality == GamePrefs.QUALITY_MED) return;
		if (quality == GamePrefs.QUALITY_HIGH) return;
		
		new Error("Wrong QualityId : Use GamePrefs.QUALITY_XXX");
    }
}
