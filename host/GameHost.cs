// The start: plays Unity's part for InitGame. It creates a GameObject with InitGame, runs the
// player loop at 60 frames a second of game time and reads one command a line from standard input:
// click X Y, mouse X Y, key escape, wait N, quit (also at the end of the input or when the game
// quits; Unity then sends OnApplicationQuit).
using System;
using UnityEngine;

public class GameHost
{
	public GameHost()
	{
		PlayerLoop.Reset();
		Screen.width = 960;
		Screen.height = 640;
		Time.deltaTime = 1f / 60;
		new GameObject("InitGame").AddComponent(typeof(InitGame));
		Frames(1);
	}

	public void Frames(int n)
	{
		for (int i = 0; i < n && !PlayerLoop.quitRequested; i++)
			PlayerLoop.Frame();
	}

	public void Click(float x, float y)
	{
		PlayerLoop.MouseMove(x, y);
		PlayerLoop.MouseDown(x, y);
		Frames(1);
		PlayerLoop.MouseUp(x, y);
		Frames(1);
	}

	/// <summary>Runs one command line; false once the game should stop.</summary>
	public bool Run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0])
		{
			case "click": Click(float.Parse(w[1]), float.Parse(w[2])); break;
			case "mouse": PlayerLoop.MouseMove(float.Parse(w[1]), float.Parse(w[2])); Frames(1); break;
			case "key": if (w[1] == "escape") { PlayerLoop.KeyDown(KeyCode.Escape); Frames(1); } break;
			case "wait": Frames(int.Parse(w[1])); break;
			case "quit": return false;
			default: Console.WriteLine("unknown command: " + line); break;
		}
		return !PlayerLoop.quitRequested;
	}

	public static void Main()
	{
		GameHost host = new GameHost();
		string line;
		while ((line = Console.ReadLine()) != null && host.Run(line)) { }
		PlayerLoop.Quit();
	}
}
