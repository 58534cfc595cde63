using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// A named group of counters. Each NewStats call adds one counter and returns its id (0, 1, 2 ...
/// in call order). Encode writes "NAME=value" entries joined by '|', and Decode matches them back
/// by name, so adding a counter later keeps old saves readable.
/// </summary>
[Serializable]
public class StatsGroup
{
	public static string SEPARATOR = "|";
	public static string NAME_SEPARATOR = "=";

	private List<string> _names = new List<string>();
	private List<double> _defaults = new List<double>();
	private List<double> _values = new List<double>();

	public StatsGroup()
	{
	}

	public virtual string name
	{
		get { return GetType().Name; }
	}

	public virtual int NewStats(double defaultValue, string statName)
	{
		_names.Add(statName);
		_defaults.Add(defaultValue);
		_values.Add(defaultValue);
		return _names.Count - 1;
	}

	public virtual double GetValue(int id)
	{
		return _values[id];
	}

	public virtual void AddValue(int id, double value)
	{
		_values[id] = _values[id] + value;
	}

	public virtual void ResetToDefault()
	{
		for (int i = 0; i < _values.Count; i++)
			_values[i] = _defaults[i];
	}

	public virtual string Encode()
	{
		string result = string.Empty;
		for (int i = 0; i < _values.Count; i++)
		{
			if (i > 0)
				result += SEPARATOR;
			result += _names[i] + NAME_SEPARATOR + _values[i].ToString("R", CultureInfo.InvariantCulture);
		}
		return result;
	}

	/// <summary>
	/// Counters start from their defaults; entries with an unknown name are skipped.
	/// </summary>
	public virtual void Decode(string s)
	{
		ResetToDefault();
		UnityScript.Lang.Array entries = FlashUtils.mySplit(s, SEPARATOR);
		for (int i = 0; i < entries.length; i++)
		{
			string entry = entries[i] as string;
			if (string.IsNullOrEmpty(entry))
				continue;
			int cut = entry.IndexOf(NAME_SEPARATOR, StringComparison.Ordinal);
			if (cut < 0)
				continue;
			int id = _names.IndexOf(entry.Substring(0, cut));
			double value;
			if (id >= 0 && double.TryParse(entry.Substring(cut + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				_values[id] = value;
		}
	}
}
