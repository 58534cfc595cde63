using System;

/// <summary>
/// The AS3 Math the game calls (random, floor, ceil, min, max ...), plus the System.Math names
/// (Min, Max, Abs, Floor, Ceiling ...) the game also uses: this global class hides System.Math in
/// every file, so both spellings live here.
/// </summary>
public static class Math
{
	public const double PI = System.Math.PI;

	[NonSerialized]
	private static Random _random = new Random();

	/// <summary>
	/// A number in [0, 1), like AS3 Math.random(). Built from 24 random bits so the float never
	/// rounds up to 1.
	/// </summary>
	public static float random()
	{
		return _random.Next(1 << 24) / (float)(1 << 24);
	}

	// AS3 names
	public static int min(int a, int b) { return System.Math.Min(a, b); }
	public static float min(float a, float b) { return System.Math.Min(a, b); }
	public static double min(double a, double b) { return System.Math.Min(a, b); }

	public static int max(int a, int b) { return System.Math.Max(a, b); }
	public static float max(float a, float b) { return System.Math.Max(a, b); }
	public static double max(double a, double b) { return System.Math.Max(a, b); }

	public static float floor(float a) { return (float)System.Math.Floor(a); }
	public static double floor(double a) { return System.Math.Floor(a); }

	public static float ceil(float a) { return (float)System.Math.Ceiling(a); }
	public static double ceil(double a) { return System.Math.Ceiling(a); }

	public static double sqrt(double a) { return System.Math.Sqrt(a); }

	// System.Math names
	public static int Abs(int a) { return System.Math.Abs(a); }
	public static float Abs(float a) { return System.Math.Abs(a); }
	public static double Abs(double a) { return System.Math.Abs(a); }

	public static int Min(int a, int b) { return System.Math.Min(a, b); }
	public static float Min(float a, float b) { return System.Math.Min(a, b); }
	public static double Min(double a, double b) { return System.Math.Min(a, b); }

	public static int Max(int a, int b) { return System.Math.Max(a, b); }
	public static float Max(float a, float b) { return System.Math.Max(a, b); }
	public static double Max(double a, double b) { return System.Math.Max(a, b); }

	public static float Floor(float a) { return (float)System.Math.Floor(a); }
	public static double Floor(double a) { return System.Math.Floor(a); }

	public static float Ceiling(float a) { return (float)System.Math.Ceiling(a); }
	public static double Ceiling(double a) { return System.Math.Ceiling(a); }

	public static double Round(double a) { return System.Math.Round(a); }
	public static double Sqrt(double a) { return System.Math.Sqrt(a); }
	public static double Pow(double a, double b) { return System.Math.Pow(a, b); }
	public static double Sin(double a) { return System.Math.Sin(a); }
	public static double Cos(double a) { return System.Math.Cos(a); }
	public static double Atan2(double y, double x) { return System.Math.Atan2(y, x); }
}
