using System;
using UnityEngine;

/// <summary>
/// Colour and alpha of a display object (Flash's flash.geom.ColorTransform): each channel is
/// channel * multiplier + offset / 255. concatColor is the colour the renderer draws with: this
/// transform's colour times the parent's concatenated colour, worked out each frame by Concat.
/// </summary>
[Serializable]
public class ColorTransform
{
	public float redMultiplier = 1;

	public float greenMultiplier = 1;

	public float blueMultiplier = 1;

	public float alphaMultiplier = 1;

	public float redOffset;

	public float greenOffset;

	public float blueOffset;

	public float alphaOffset;

	public Color concatColor = new Color(1, 1, 1, 1);

	public ColorTransform()
	{
	}

	/// <summary>
	/// concatColor = own colour (white through the multipliers and offsets) * parent's concatColor.
	/// </summary>
	public virtual void Concat(ColorTransform parent)
	{
		Color p = parent.concatColor;
		concatColor = new Color(
			Channel(redMultiplier, redOffset) * p.r,
			Channel(greenMultiplier, greenOffset) * p.g,
			Channel(blueMultiplier, blueOffset) * p.b,
			Channel(alphaMultiplier, alphaOffset) * p.a);
	}

	private static float Channel(float multiplier, float offset)
	{
		float v = multiplier + offset / 255f;
		if (v < 0)
			return 0;
		if (v > 1)
			return 1;
		return v;
	}
}
