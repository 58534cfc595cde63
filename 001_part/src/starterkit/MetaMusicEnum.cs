using System;

/// <summary>
/// The music tracks by name; id is the track's id in the sfx factory.
/// </summary>
[Serializable]
public class MetaMusicEnum
{
	/// <summary>
	/// The main in-game theme (INGAME, the first class the sfx factory registers).
	/// </summary>
	[NonSerialized]
	public static MetaMusicEnum ocean_main = new MetaMusicEnum(0, "INGAME");

	public int id;
	public string name;

	public MetaMusicEnum(int id, string name)
	{
		this.id = id;
		this.name = name;
	}
}
