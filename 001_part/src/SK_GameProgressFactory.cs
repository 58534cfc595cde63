using System;
using UnityEngine;

[Serializable]
public class SK_GameProgressFactory : GameProgressFactory
{
	
	/// <summary>
	/// Supplies the game-specific prefs and progress types to the shared save code.
	/// </summary>
	override public GamePrefs GetNewGamePrefs (MainGame main)
	{
		return new SK_GamePrefs(main);
	}
	
	override public GameProgress GetNewInstance ()
	{
		return new SK_GameProgress();
	}
	
}
