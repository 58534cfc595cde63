using System;
using UnityEngine;

/// <summary>
/// The root of the display list (Flash's flash.display.Stage), made by FlashManager. It is the
/// 960x640 screen, origin top left, y down. It takes the clicks that no other object takes, and
/// sends MOUSE_MOVE to its listeners on each frame the mouse has moved.
/// </summary>
[Serializable]
public class Stage : DisplayObjectContainer
{
	public static int STAGE_WIDTH = 960;

	public static int STAGE_HEIGHT = 640;

	private float _lastMouseX = float.NaN;

	private float _lastMouseY = float.NaN;

	public Stage()
	{
		name = "stage";
		hitArea = new Rect(0, 0, STAGE_WIDTH, STAGE_HEIGHT);
	}

	public override void onEnterFrame()
	{
		base.onEnterFrame();
		Point m = KeyManager.GetMousePos();
		bool moved = m.x != _lastMouseX || m.y != _lastMouseY;
		_lastMouseX = m.x;
		_lastMouseY = m.y;
		if (moved && hasEventListener(MouseEvent.MOUSE_MOVE))
			dispatchEvent(new MouseEvent(MouseEvent.MOUSE_MOVE, m.x, m.y));
	}
}
