// Test helper: starts the game through the host's loop class with its own PlayerPrefs file and
// clicks named children at their drawn places.
using System;
using System.IO;
using System.Reflection;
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
		NewProcess();
		host = new GameHost();
		Assert.Empty(PlayerLoop.exceptions);
	}

	/// <summary>
	/// A new process starts with no trophy won, queued or shown and no stats; this test process
	/// keeps the game's statics between starts, so they are cleared here (the save brings them back).
	/// </summary>
	static void NewProcess()
	{
		BindingFlags s = BindingFlags.NonPublic | BindingFlags.Static;
		typeof(AchievementManager).GetField("_popup", s).SetValue(null, null);
		typeof(AchievementManager).GetField("_nextAchIndex", s).SetValue(null, 0);
		Array.Clear((Array)typeof(AchievementManager).GetField("_nextAch", s).GetValue(null));
		AchievementManager.getinstance().Clear();
		StatsStatic.getinstance().ResetToDefault();
	}

	/// <summary>Title startBtn, then (a controls button and) ok on both controls screens: the run plays.</summary>
	public Play StartRun(string controls = null)
	{
		Click(Open<TitleScreen>(), "startBtn");
		Wait(60);
		if (controls != null) Click(Open<ControlsSelectScreen>(), controls);
		Click(Open<ControlsSelectScreen>(), "ok");
		Wait(30);
		Click(Open<ControlsScreen>(), "ok");
		Wait(30);
		Assert.False(SK_Game.instance.paused);
		return this;
	}

	/// <summary>Runs frames until done, at most maxFrames.</summary>
	public void WaitFor(Func<bool> done, int maxFrames)
	{
		for (int i = 0; i < maxFrames && !done(); i++) Wait(1);
		Assert.True(done());
	}

	/// <summary>Starts the host again on the same PlayerPrefs file.</summary>
	public Play Restart()
	{
		PlayerLoop.Quit();
		return new Play(Path.GetFileNameWithoutExtension(prefs).Substring("game-test-".Length), false);
	}

	public static T Open<T>() where T : FlashScreen
	{
		ScreenManager m = ScreenManager.getinstance();
		for (int i = 0; i < m.numActive; i++)
			if (m.activeFactoryObjects[i] is T t) return t;
		return null;
	}

	/// <summary>Clicks the middle of d's hit area where the renderer last drew it.</summary>
	public void Click(DisplayObject d)
	{
		Assert.NotNull(d);
		Vector3 local = new Vector3(-d.regX + d.hitArea.x + d.hitArea.width / 2, d.regY - d.hitArea.y - d.hitArea.height / 2, 0);
		Vector3 world = d.transform.concatenedMatrix.MultiplyPoint3x4(local);
		host.Click(world.x + Screen.width / 2, Screen.height / 2 - world.y);
		Assert.Empty(PlayerLoop.exceptions);
	}

	/// <summary>Clicks the child of the open screen's clip found by the path "a/b/c".</summary>
	public void Click(FlashScreen screen, string path)
	{
		Assert.NotNull(screen);
		DisplayObject d = screen.visual;
		foreach (string name in path.Split('/'))
			d = (d as DisplayObjectContainer).getChildByName(name);
		Click(d);
	}

	public void Wait(int frames)
	{
		host.Frames(frames);
		Assert.Empty(PlayerLoop.exceptions);
	}
}
