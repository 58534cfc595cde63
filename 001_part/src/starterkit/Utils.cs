using System;

/// <summary>
/// Small display and text helpers shared by the screens.
/// </summary>
public class Utils
{
	/// <summary>
	/// Writes a whole number with a comma every three digits: 1234567 gives "1,234,567".
	/// </summary>
	public static string PutVirgules(int n)
	{
		string digits = System.Math.Abs((long)n).ToString(System.Globalization.CultureInfo.InvariantCulture);
		string result = string.Empty;
		int count = 0;
		for (int i = digits.Length - 1; i >= 0; i--)
		{
			if (count > 0 && count % 3 == 0)
				result = "," + result;
			result = digits[i] + result;
			count++;
		}
		return n < 0 ? "-" + result : result;
	}

	/// <summary>
	/// Removes d from its parent if it has one; does nothing for null or an orphan.
	/// </summary>
	public static void LazyRemoveFromParent(DisplayObject d)
	{
		if (d != null && d.parent != null)
			d.parent.removeChild(d);
	}

	public static void AddInArrayIfNotIn(UnityScript.Lang.Array array, object o)
	{
		for (int i = 0; i < array.length; i++)
			if (array[i] == o)
				return;
		array.push(o);
	}

	/// <summary>
	/// Sets the colour transform of d: offsets are added (0 to 255 per channel) after the
	/// multipliers. With no arguments it resets d to its own colours.
	/// </summary>
	public static void SetColor(DisplayObject d, double redOffset = 0, double greenOffset = 0, double blueOffset = 0, double alphaOffset = 0,
		double redMultiplier = 1, double greenMultiplier = 1, double blueMultiplier = 1, double alphaMultiplier = 1)
	{
		ColorTransform ct = d.transform.colorTransform;
		ct.redOffset = (float)redOffset;
		ct.greenOffset = (float)greenOffset;
		ct.blueOffset = (float)blueOffset;
		ct.alphaOffset = (float)alphaOffset;
		ct.redMultiplier = (float)redMultiplier;
		ct.greenMultiplier = (float)greenMultiplier;
		ct.blueMultiplier = (float)blueMultiplier;
		ct.alphaMultiplier = (float)alphaMultiplier;
	}

	/// <summary>
	/// Tints d flat with an 0xRRGGBB colour, like setting Flash's ColorTransform.color: the colour
	/// becomes the offsets and the colour multipliers drop to 0; alpha is kept.
	/// </summary>
	public static void SetColor2(DisplayObject d, int color)
	{
		SetColor(d, (color >> 16) & 0xFF, (color >> 8) & 0xFF, color & 0xFF, 0, 0, 0, 0, 1);
	}

	/// <summary>
	/// Sets the size the text starts from; the renderer shrinks it from there until the text fits
	/// the field.
	/// </summary>
	public static void SetMaxSizeOfTxtField(TextField txt, int maxSize)
	{
		txt.size = maxSize;
	}

	/// <summary>
	/// Opens the page and records the visit with the analytics service.
	/// </summary>
	public static void navigateToURLAndRecord(string url)
	{
		if (string.IsNullOrEmpty(url))
			return;
		FlurryAndroid.logEvent("Open URL " + url, false);
		UnityEngine.Application.OpenURL(url);
	}
}
