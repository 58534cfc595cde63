using System;

/// <summary>
/// One save slot. The game's subclass holds the data; FileManager creates the slots, calls Init
/// once, and stores Encode's string (reading it back through Decode).
/// </summary>
[Serializable]
public class GameProgress
{
	public GameProgress()
	{
	}

	/// <summary>
	/// A new slot starts cleared.
	/// </summary>
	public virtual void Init()
	{
		Clear();
	}

	/// <summary>
	/// Resets the slot to a new game; the subclass resets its own fields after calling this.
	/// </summary>
	public virtual void Clear()
	{
	}

	/// <summary>
	/// Hook for a slot being dropped; the base slot holds nothing to release.
	/// </summary>
	public virtual void Destroy()
	{
	}

	/// <summary>
	/// The slot as one string for PlayerPrefs; the base slot holds nothing.
	/// </summary>
	public virtual string Encode()
	{
		return string.Empty;
	}

	public virtual void Decode(string s)
	{
	}
}
