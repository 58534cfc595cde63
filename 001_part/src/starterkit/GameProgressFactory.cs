using System;

/// <summary>
/// Tells FileManager which prefs and save-slot classes to create; the game's factory returns its
/// own subclasses.
/// </summary>
[Serializable]
public class GameProgressFactory
{
	public GameProgressFactory()
	{
	}

	public virtual GamePrefs GetNewGamePrefs(MainGame main)
	{
		return new GamePrefs(main);
	}

	public virtual GameProgress GetNewInstance()
	{
		return new GameProgress();
	}
}
