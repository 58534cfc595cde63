using System;
using UnityEngine;

/// <summary>
/// Pointer and tilt input read from Unity's Input. Pointer positions are in stage coordinates:
/// origin at the top left of the screen, y pointing down.
/// </summary>
public class KeyManager
{
	[NonSerialized]
	private static Vector3 _accCalibration = new Vector3(0, 0, 0);

	public static Point GetMousePos()
	{
		Vector3 m = Input.mousePosition;
		// Unity counts y from the bottom of the screen.
		return new Point(m.x, Screen.height - m.y);
	}

	public static bool IsMouseDown()
	{
		return Input.GetMouseButton(0);
	}

	/// <summary>
	/// True while a finger touches the screen (or the mouse button, which Unity also reports for
	/// the first touch, is held).
	/// </summary>
	public static bool HasTouches()
	{
		return Input.touchCount > 0 || Input.GetMouseButton(0);
	}

	/// <summary>
	/// The current tilt becomes the rest position: FixAcceleration reads tilt relative to it.
	/// </summary>
	public static void CalibratreAcc()
	{
		_accCalibration = Input.acceleration;
	}

	public static Vector3 FixAcceleration(Vector3 acc)
	{
		return new Vector3(acc.x - _accCalibration.x, acc.y - _accCalibration.y, acc.z - _accCalibration.z);
	}
}
