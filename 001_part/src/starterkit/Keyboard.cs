using System;

/// <summary>
/// Flash key codes.
/// </summary>
public class Keyboard
{
	public const int BACKSPACE = 8;
	public const int ENTER = 13;
	public const int SPACE = 32;
}
