using System;

/// <summary>
/// A clip that is a button: it takes the mouse itself (not its children), shows the hand cursor
/// and never plays by itself. Until its size is set it gets a default hit area, so the renderer
/// gives it a collider as soon as a listener is added.
/// </summary>
[Serializable]
public class Button : MovieClip
{
	public static int DEFAULT_WIDTH = 100;
	public static int DEFAULT_HEIGHT = 40;

	public Button()
	{
		stop();
		mouseEnabled = true;
		mouseChildren = false;
		buttonMode = true;
		if (hitArea.width <= 0 && hitArea.height <= 0)
		{
			hitArea.width = DEFAULT_WIDTH;
			hitArea.height = DEFAULT_HEIGHT;
		}
	}
}
