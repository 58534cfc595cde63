using System;

/// <summary>
/// An event sent through the display list (Flash's flash.events.Event).
/// </summary>
[Serializable]
public class FlashEvent
{
	public string type;

	/// <summary>
	/// The object the event was dispatched from.
	/// </summary>
	public object target;

	/// <summary>
	/// The object whose listeners are running now; changes while a bubbling event goes up the
	/// parents.
	/// </summary>
	public object currentTarget;

	public bool bubbles;

	public FlashEvent(string type) : this(type, false)
	{
	}

	public FlashEvent(string type, bool bubbles)
	{
		this.type = type;
		this.bubbles = bubbles;
	}
}
