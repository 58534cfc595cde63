using System;

/// <summary>
/// A mouse event (Flash's flash.events.MouseEvent). It bubbles up the parents like in Flash.
/// stageX/stageY are stage pixels, origin top left.
/// </summary>
[Serializable]
public class MouseEvent : FlashEvent
{
	public const string MOUSE_DOWN = "mouseDown";

	public const string MOUSE_UP = "mouseUp";

	public const string CLICK = "click";

	public const string MOUSE_MOVE = "mouseMove";

	public const string ROLL_OVER = "rollOver";

	public const string ROLL_OUT = "rollOut";

	public float stageX;

	public float stageY;

	public MouseEvent(string type) : base(type, true)
	{
	}

	public MouseEvent(string type, float stageX, float stageY) : base(type, true)
	{
		this.stageX = stageX;
		this.stageY = stageY;
	}
}
