// Test helper: starts the game through the host's loop class with its own PlayerPrefs file and
// clicks named children at their drawn places.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	public GameHost host;
	public string prefs;

	public Play(string name, bool fresh = true)
	{
		prefs = Path.Combine(Path.GetTempPath(), "game-test-" + name + ".prefs");
		if (fresh) File.Delete(prefs);
		Environment.SetEnvironmentVariable("GAME_PREFS", prefs);
		host = new GameHost();
		Assert.Empty(PlayerLoop.exceptions);
	}

	/// <summary>Starts the host again on the same PlayerPrefs file.</summary>
	public Play Restart()
	{
		return new Play(Path.GetFileNameWithoutExtension(prefs).Substring("game-test-".Length), false);
	}

	public static T Open<T>() where T : FlashScreen
	{
		ScreenManager m = ScreenManager.getinstance();
		for (int i = 0; i < m.numActive; i++)
			if (m.activeFactoryObjects[i] is T t) return t;
		return null;
	}

	public void Wait(int frames)
	{
		host.Frames(frames);
		Assert.Empty(PlayerLoop.exceptions);
	}
}
