using System;

/// <summary>
/// Player settings kept apart from the save slots: quality, language, music and sound on/off and
/// volumes (0 to 100). The game's subclass decides what is encoded; FileManager stores it.
/// </summary>
[Serializable]
public class GamePrefs
{
	public static string SEPARATOR = ";";

	public static int QUALITY_LOW = 0;
	public static int QUALITY_MED = 1;
	public static int QUALITY_HIGH = 2;

	public int quality;
	public string language;
	public bool musicOn;
	public bool soundOn;
	/// <summary>
	/// Set once FileManager has written a save.
	/// </summary>
	public bool haveASaveFileOnPremiumAPI;

	protected MainGame _main;

	private double _soundVolume;
	private double _musicVolume;

	public GamePrefs(MainGame main)
	{
		_main = main;
		quality = QUALITY_HIGH;
		language = VersionInfo.defaultLanguage;
		musicOn = true;
		soundOn = true;
		_soundVolume = 100;
		_musicVolume = 100;
	}

	public virtual double soundVolume
	{
		get { return _soundVolume; }
		set
		{
			_soundVolume = value;
			Jukebox.getinstance().SetFxVolume((float)(value / 100));
		}
	}

	public virtual double musicVolume
	{
		get { return _musicVolume; }
		set
		{
			_musicVolume = value;
			Jukebox.getinstance().SetMusicVolume((float)(value / 100));
		}
	}

	/// <summary>
	/// Switches the texts to the language with this code ("en", "fr", "cn"); an unknown code falls
	/// back to the first language, and language then holds the code really in use.
	/// </summary>
	public virtual void SetLanguage(string code)
	{
		TextFactory.getinstance().SetLanguage(code);
		language = TextFactory.getinstance().language.code;
	}

	public virtual void NextLanguage()
	{
		TextFactory.getinstance().NextLanguage();
		language = TextFactory.getinstance().language.code;
	}

	public virtual void PrevLanguage()
	{
		TextFactory.getinstance().PrevLanguage();
		language = TextFactory.getinstance().language.code;
	}

	/// <summary>
	/// Music off mutes the Jukebox's music apart from its volume, so a volume set later (the game
	/// sets 1 at start, after the prefs are read) does not turn it on again.
	/// </summary>
	public virtual void SetMusicOn(bool on)
	{
		musicOn = on;
		Jukebox.getinstance().SetMusicOn(on);
	}

	public virtual void SetSoundOn(bool on)
	{
		soundOn = on;
		Jukebox.getinstance().SetSoundOn(on);
	}

	public virtual void ToggleMusic()
	{
		SetMusicOn(!musicOn);
	}

	public virtual void ToggleSound()
	{
		SetSoundOn(!soundOn);
	}

	public virtual void SetQuality(int iQuality)
	{
		quality = iQuality;
	}

	public virtual void UpdateQuality()
	{
		UpdateQuality(-1);
	}

	/// <summary>
	/// -1 stands for the stored quality; an unknown id is reported with an Error, never thrown.
	/// </summary>
	public virtual void UpdateQuality(int i)
	{
		if (i == -1)
			i = quality;
		if (i != QUALITY_LOW && i != QUALITY_MED && i != QUALITY_HIGH)
			new Error("Wrong QualityId : Use GamePrefs.QUALITY_XXX");
	}

	public virtual string Encode()
	{
		return quality + SEPARATOR + language + SEPARATOR + (musicOn ? "1" : "0") + SEPARATOR
			+ (soundOn ? "1" : "0") + SEPARATOR + (haveASaveFileOnPremiumAPI ? "1" : "0");
	}

	public virtual void Decode(string s)
	{
		UnityScript.Lang.Array elems = FlashUtils.mySplit(s, SEPARATOR);
		if (elems.length < 5)
			return;
		quality = (int)FlashUtils.myParseFloat(elems[0] as string);
		language = elems[1] as string;
		musicOn = (elems[2] as string) == "1";
		soundOn = (elems[3] as string) == "1";
		haveASaveFileOnPremiumAPI = (elems[4] as string) == "1";
		if (string.IsNullOrEmpty(language) || VersionInfo.defaultLanguageForcedOnLoad)
			language = VersionInfo.defaultLanguage;
		SetLanguage(language);
		SetQuality(quality);
		SetMusicOn(musicOn);
		SetSoundOn(soundOn);
	}
}
