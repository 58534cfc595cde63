using System;
using System.Globalization;

/// <summary>
/// String helpers that behave like Flash's String.split and parseFloat, whatever the machine's
/// culture.
/// </summary>
public class FlashUtils
{
	/// <summary>
	/// Like AS3 s.split(separator): every piece is kept, empty ones too ("a,,b" gives 3 pieces and
	/// "" gives one empty piece); an empty separator splits into single characters. A null string
	/// gives an empty array.
	/// </summary>
	public static UnityScript.Lang.Array mySplit(string s, string separator)
	{
		UnityScript.Lang.Array result = new UnityScript.Lang.Array();
		if (s == null)
			return result;
		if (string.IsNullOrEmpty(separator))
		{
			for (int i = 0; i < s.Length; i++)
				result.push(s.Substring(i, 1));
			return result;
		}
		string[] parts = s.Split(new string[] { separator }, StringSplitOptions.None);
		for (int i = 0; i < parts.Length; i++)
			result.push(parts[i]);
		return result;
	}

	/// <summary>
	/// Like AS3 parseFloat: skips leading white space and reads the longest number at the start
	/// ("12.5abc" gives 12.5, "-3e2" gives -300), with '.' as the decimal point. Where AS3 gives
	/// NaN (null, empty or no leading number) this gives 0, because every caller stores the result
	/// straight into a saved value or casts it to int.
	/// </summary>
	public static float myParseFloat(string s)
	{
		if (s == null)
			return 0;
		int i = 0;
		int n = s.Length;
		while (i < n && char.IsWhiteSpace(s[i]))
			i++;
		int start = i;
		if (i < n && (s[i] == '+' || s[i] == '-'))
			i++;
		int digits = 0;
		while (i < n && s[i] >= '0' && s[i] <= '9') { i++; digits++; }
		if (i < n && s[i] == '.')
		{
			i++;
			while (i < n && s[i] >= '0' && s[i] <= '9') { i++; digits++; }
		}
		if (digits == 0)
		{
			// AS3 also reads "Infinity".
			string rest = s.Substring(start);
			if (rest.StartsWith("Infinity", StringComparison.Ordinal) || rest.StartsWith("+Infinity", StringComparison.Ordinal))
				return float.PositiveInfinity;
			if (rest.StartsWith("-Infinity", StringComparison.Ordinal))
				return float.NegativeInfinity;
			return 0;
		}
		int end = i;
		// An exponent counts only when digits follow it.
		if (i < n && (s[i] == 'e' || s[i] == 'E'))
		{
			int j = i + 1;
			if (j < n && (s[j] == '+' || s[j] == '-'))
				j++;
			int expStart = j;
			while (j < n && s[j] >= '0' && s[j] <= '9')
				j++;
			if (j > expStart)
				end = j;
		}
		string number = s.Substring(start, end - start);
		if (number.EndsWith(".", StringComparison.Ordinal))
			number = number.Substring(0, number.Length - 1);
		double result;
		if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
			return 0;
		return (float)result;
	}
}
