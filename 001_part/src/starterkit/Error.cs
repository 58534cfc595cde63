using System;

/// <summary>
/// Flash-style error object. The game builds it to report a misuse without throwing it, so
/// creating one logs its message.
/// </summary>
[Serializable]
public class Error
{
	public string message;

	public Error(string message)
	{
		this.message = message;
		UnityEngine.Debug.Log("Error: " + message);
	}
}
