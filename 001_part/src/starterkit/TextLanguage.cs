using System;
using System.Collections.Generic;

/// <summary>
/// One language's table of texts, by text id (TextFactory.LANGUAGE_EN, LANGUAGE_FR, LANGUAGE_CN).
/// </summary>
[Serializable]
public class TextLanguage
{
	private string _code;
	private string _fullName;
	private Dictionary<int, string> _texts = new Dictionary<int, string>();

	public TextLanguage(string code, string fullName)
	{
		_code = code;
		_fullName = fullName;
	}

	/// <summary>
	/// Short code saved in the prefs: "en", "fr", "cn".
	/// </summary>
	public string code
	{
		get { return _code; }
	}

	/// <summary>
	/// The name shown in the options, in the language itself.
	/// </summary>
	public string fullName
	{
		get { return _fullName; }
	}

	public void AddText(int id, string text)
	{
		_texts[id] = text;
	}

	public bool HasText(int id)
	{
		return _texts.ContainsKey(id);
	}

	/// <summary>
	/// The text of id, or null when this language has none.
	/// </summary>
	public string GetText(int id)
	{
		string text;
		return _texts.TryGetValue(id, out text) ? text : null;
	}
}
