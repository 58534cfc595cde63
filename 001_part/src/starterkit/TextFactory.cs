using System;

/// <summary>
/// All the texts of the game, per language. Text ids are handed out in order by GetNextTextId
/// (the game declares them as static fields); AddText fills the language tables; GetMsg reads
/// the current language, falling back to English. Changing the language refreshes the open
/// screens.
/// </summary>
[Serializable]
public class TextFactory
{
	private static TextFactory _instance;
	private static int _nextTextId;

	[NonSerialized]
	public static int ID_GS_NEED_LOG_TITLE = GetNextTextId();
	[NonSerialized]
	public static int ID_GS_NEED_LOG = GetNextTextId();
	[NonSerialized]
	public static int ID_GS_NEED_FILE_TRANSFERED = GetNextTextId();
	[NonSerialized]
	public static int ID_RANK_1ST = GetNextTextId();
	[NonSerialized]
	public static int ID_RANK_2ND = GetNextTextId();
	[NonSerialized]
	public static int ID_RANK_3RD = GetNextTextId();
	[NonSerialized]
	public static int ID_RANK_TH = GetNextTextId();
	[NonSerialized]
	public static int ID_DATA_SHARED_LOADING_SCORE = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_INVITATION_SUCCESS = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_LIMIT_OF_8 = GetNextTextId();
	[NonSerialized]
	public static int ID_X_MORE_TO_GO = GetNextTextId();
	[NonSerialized]
	public static int ID_HOUR = GetNextTextId();
	[NonSerialized]
	public static int ID_MINUTE = GetNextTextId();
	[NonSerialized]
	public static int ID_NEXT_REWARD = GetNextTextId();
	[NonSerialized]
	public static int ID_REWARD_AVAILABLE = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_GIVING_REWARD = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_REWARD_GIVEN_SUCCESS = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_REWARD_GIVEN_ERROR = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_ERROR_NOT_CONNECTED = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_CONNECTING = GetNextTextId();
	[NonSerialized]
	public static int ID_FB_RETRIEVING_FRIEND_SCORE = GetNextTextId();

	public TextLanguage LANGUAGE_EN;
	public TextLanguage LANGUAGE_FR;
	public TextLanguage LANGUAGE_CN;

	private TextLanguage[] _languages;
	private TextLanguage _language;
	private bool _textsAdded;

	public TextFactory()
	{
		LANGUAGE_EN = new TextLanguage("en", "English");
		LANGUAGE_FR = new TextLanguage("fr", "Français");
		LANGUAGE_CN = new TextLanguage("cn", "中文");
		_languages = new TextLanguage[] { LANGUAGE_EN, LANGUAGE_FR, LANGUAGE_CN };
		_language = LANGUAGE_EN;
	}

	/// <summary>
	/// Makes f the text factory of the game and fills its tables.
	/// </summary>
	public static TextFactory CreateInstance(TextFactory f)
	{
		_instance = f;
		if (!f._textsAdded)
		{
			f._textsAdded = true;
			f.AddText();
		}
		return f;
	}

	public static TextFactory getinstance()
	{
		return _instance;
	}

	/// <summary>
	/// The next free text id: 0, 1, 2 ... in the order the ids are declared.
	/// </summary>
	public static int GetNextTextId()
	{
		return _nextTextId++;
	}

	/// <summary>
	/// The framework's own texts; the game's factory adds its texts after calling this.
	/// </summary>
	protected virtual void AddText()
	{
		LANGUAGE_EN.AddText(ID_GS_NEED_LOG_TITLE, "Warning");
		LANGUAGE_EN.AddText(ID_GS_NEED_LOG, "This game is saved on GamerSafe. Log in to go on with it, or nothing you do will be saved.\nLog in to GamerSafe and go on with your last game?");
		LANGUAGE_EN.AddText(ID_GS_NEED_FILE_TRANSFERED, "The game has been saved in your GamerSafe account.");
		LANGUAGE_EN.AddText(ID_RANK_1ST, "1st");
		LANGUAGE_EN.AddText(ID_RANK_2ND, "2nd");
		LANGUAGE_EN.AddText(ID_RANK_3RD, "3rd");
		LANGUAGE_EN.AddText(ID_RANK_TH, "th");
		LANGUAGE_EN.AddText(ID_DATA_SHARED_LOADING_SCORE, "Loading stuff...");
		LANGUAGE_EN.AddText(ID_FB_INVITATION_SUCCESS, "Invitations sent successfully !");
		LANGUAGE_EN.AddText(ID_FB_LIMIT_OF_8, "Limit of 8 reached");
		LANGUAGE_EN.AddText(ID_X_MORE_TO_GO, "[x] more to go");
		LANGUAGE_EN.AddText(ID_HOUR, "Hour(s)");
		LANGUAGE_EN.AddText(ID_MINUTE, "Minute(s)");
		LANGUAGE_EN.AddText(ID_NEXT_REWARD, "Next Reward in :");
		LANGUAGE_EN.AddText(ID_REWARD_AVAILABLE, "New Reward available ! Refresh the game and come back to claim it!");
		LANGUAGE_EN.AddText(ID_FB_GIVING_REWARD, "Giving your awesome reward...");
		LANGUAGE_EN.AddText(ID_FB_REWARD_GIVEN_SUCCESS, "Reward received successfully !");
		LANGUAGE_EN.AddText(ID_FB_REWARD_GIVEN_ERROR, "I couldn't give your reward for some weird reason :(.  Please refresh the page and try again.");
		LANGUAGE_EN.AddText(ID_FB_ERROR_NOT_CONNECTED, "Can't access the server :(.  Try to refresh the page and try again.");
		LANGUAGE_EN.AddText(ID_FB_CONNECTING, "Connecting to Facebook\n (You might have to disable your pop-up blocker)...");
		LANGUAGE_EN.AddText(ID_FB_RETRIEVING_FRIEND_SCORE, "Looking for friends stuff...");
	}

	/// <summary>
	/// The text of id in the current language; English when that language lacks it; empty when
	/// no table has it.
	/// </summary>
	public virtual string GetMsg(int id)
	{
		string text = _language.GetText(id);
		if (text == null && _language != LANGUAGE_EN)
			text = LANGUAGE_EN.GetText(id);
		return text != null ? text : string.Empty;
	}

	public virtual TextLanguage language
	{
		get { return _language; }
		set { UseLanguage(value != null ? value : _languages[0]); }
	}

	public virtual TextLanguage[] languages
	{
		get { return _languages; }
	}

	/// <summary>
	/// Switches to the language of this code ("en", "fr", "cn", any case; its full name works
	/// too); an unknown code gives the first language.
	/// </summary>
	public virtual void SetLanguage(string code)
	{
		TextLanguage found = _languages[0];
		if (code != null)
		{
			for (int i = 0; i < _languages.Length; i++)
			{
				if (string.Equals(_languages[i].code, code, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(_languages[i].fullName, code, StringComparison.OrdinalIgnoreCase))
				{
					found = _languages[i];
					break;
				}
			}
		}
		UseLanguage(found);
	}

	public virtual void NextLanguage()
	{
		UseLanguage(_languages[(IndexOfLanguage() + 1) % _languages.Length]);
	}

	public virtual void PrevLanguage()
	{
		UseLanguage(_languages[(IndexOfLanguage() + _languages.Length - 1) % _languages.Length]);
	}

	private int IndexOfLanguage()
	{
		return System.Math.Max(0, Array.IndexOf(_languages, _language));
	}

	private void UseLanguage(TextLanguage l)
	{
		if (l == _language)
			return;
		_language = l;
		// Texts on the open screens follow the change.
		if (ScreenManager.getinstance() != null)
			ScreenManager.getinstance().RefreshAll();
	}
}
