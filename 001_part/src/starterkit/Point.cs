using System;

/// <summary>
/// A point or vector of the display list (Flash's flash.geom.Point).
/// </summary>
[Serializable]
public class Point
{
	public float x;

	public float y;

	public Point()
	{
	}

	public Point(float x, float y)
	{
		this.x = x;
		this.y = y;
	}

	/// <summary>
	/// Distance from (0, 0).
	/// </summary>
	public float length
	{
		get { return (float)System.Math.Sqrt(x * x + y * y); }
	}

	/// <summary>
	/// Scales the vector to the given length; a zero vector stays zero.
	/// </summary>
	public void normalize(double thickness)
	{
		float len = length;
		if (len == 0)
			return;
		float k = (float)(thickness / len);
		x *= k;
		y *= k;
	}
}
