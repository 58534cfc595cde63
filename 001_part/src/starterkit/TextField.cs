using System;
using UnityEngine;

/// <summary>
/// A text box (Flash's flash.text.TextField). width and height are the box; the renderer fits the
/// text in it with a SpriteText, starting from size and shrinking while it is too tall.
/// </summary>
[Serializable]
public class TextField : DisplayObject
{
	/// <summary>
	/// Font the renderer draws with; text fields with the same font are drawn together.
	/// </summary>
	public string fontNameUsed = "arial";

	/// <summary>
	/// Center the text vertically in the box.
	/// </summary>
	public bool centerInY;

	// Set by the renderer while it lays the text out.
	public int xOffset;

	public int yOffset;

	/// <summary>
	/// The text changed since the renderer last took it.
	/// </summary>
	public bool textDirty = true;

	/// <summary>
	/// The renderer has given the SpriteText this field's own colour (not a tint).
	/// </summary>
	public bool textColorUsed;

	/// <summary>
	/// Size, alignment or box changed: the renderer must lay the text out again.
	/// </summary>
	internal bool layoutDirty;

	private string _text = string.Empty;

	private int _size = 20;

	private string _align = "l";

	private Color _color = new Color(0, 0, 0, 1);

	public string text
	{
		get { return _text; }
		set
		{
			_text = value == null ? string.Empty : value;
			textDirty = true;
		}
	}

	public string GetText()
	{
		return _text;
	}

	public int size
	{
		get { return _size; }
		set { _size = value; layoutDirty = true; }
	}

	/// <summary>
	/// "l", "c" or "r".
	/// </summary>
	public string align
	{
		get { return _align; }
		set { _align = value; layoutDirty = true; }
	}

	public Color color
	{
		get { return _color; }
		set { _color = value; textColorUsed = false; }
	}

	/// <summary>
	/// 0xRRGGBB.
	/// </summary>
	public int textColor
	{
		get
		{
			return ((int)Mathf.Round(_color.r * 255) << 16) | ((int)Mathf.Round(_color.g * 255) << 8) | (int)Mathf.Round(_color.b * 255);
		}
		set
		{
			color = new Color(((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f, 1);
		}
	}

	/// <summary>
	/// The box, not scaled.
	/// </summary>
	public override float width
	{
		get { return _width; }
		set { _width = value; layoutDirty = true; }
	}

	public override float height
	{
		get { return _height; }
		set { _height = value; layoutDirty = true; }
	}

	public override bool isTextField
	{
		get { return true; }
	}

	public TextFormat getTextFormat()
	{
		TextFormat f = new TextFormat();
		f.size = _size;
		f.color = textColor;
		f.align = _align;
		return f;
	}

	public void setTextFormat(TextFormat format)
	{
		size = format.size;
		textColor = format.color;
		if (format.align != null)
			align = format.align;
	}
}
