using System;

/// <summary>
/// Angle helpers in degrees, with the stage's y axis pointing down (so angles turn clockwise,
/// like DisplayObject.rotation).
/// </summary>
public class EquationVecto
{
	private const double DEG_TO_RAD = System.Math.PI / 180.0;

	/// <summary>
	/// Angle in degrees of the vector from (x2, y2) to (x1, y1).
	/// </summary>
	public static float GetRotation(double x1, double x2, double y1, double y2)
	{
		return (float)(System.Math.Atan2(y1 - y2, x1 - x2) / DEG_TO_RAD);
	}

	public static float MyCos(float degrees)
	{
		return (float)System.Math.Cos(degrees * DEG_TO_RAD);
	}

	public static float MySin(float degrees)
	{
		return (float)System.Math.Sin(degrees * DEG_TO_RAD);
	}
}
