using System;
using UnityEngine;

/// <summary>
/// The component of the FlashManager prefab: on Start it makes the Stage, the game's main class
/// (mainClass, a MainGame) on it and the DisplayObjectRenderer that draws the stage, then starts
/// the game; every Update it runs one frame of the game and draws it.
/// </summary>
[Serializable]
public class FlashManager : MonoBehaviour
{
	public string mainClass = "FF_Main";

	private Stage _stage;

	private MainGame _main;

	private DisplayObjectRenderer _renderer;

	public virtual void Start()
	{
		_stage = new Stage();
		_main = (MainGame)Activator.CreateInstance(Type.GetType(mainClass, true));
		_stage.addChild(_main);
		_renderer = (DisplayObjectRenderer)gameObject.AddComponent(typeof(DisplayObjectRenderer));
		_renderer.displayObject = _stage;
		// Sets the renderer's start matrix now: the first Draw comes before Unity would start it.
		_renderer.Start();
		_main.Init();
	}

	public virtual void Update()
	{
		_main.Update();
		ColliderListener.BeginFrame();
		_renderer.Draw();
		PrefabManager.getInstance().EndFrame();
	}

	/// <summary>
	/// The player leaves: the progress made since the last save (such as this opening) is kept.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		FileManager.getinstance().SaveToExternalAPI();
	}
}
