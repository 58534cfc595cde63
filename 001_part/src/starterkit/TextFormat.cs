using System;

/// <summary>
/// Character format of a text field (Flash's flash.text.TextFormat): what getTextFormat returns
/// and setTextFormat applies.
/// </summary>
[Serializable]
public class TextFormat
{
	public int size;

	/// <summary>
	/// 0xRRGGBB.
	/// </summary>
	public int color;

	/// <summary>
	/// "l", "c" or "r".
	/// </summary>
	public string align;
}
