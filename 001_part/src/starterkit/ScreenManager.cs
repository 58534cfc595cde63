using System;
using System.Collections.Generic;

/// <summary>
/// Opens, updates and removes the screens. Screen clips are stacked in a layer of the container
/// (the last shown on top, below screens kept on top); colour flashes fade in a layer above.
/// </summary>
[Serializable]
public class ScreenManager : FactoryManager
{
	private static ScreenManager _instance;

	private MainGame _main;
	private MovieClip _container;
	private MovieClip _screenLayer;
	private MovieClip _flashLayer;
	private List<FlashScreen> _onTop = new List<FlashScreen>();

	private int[] _suite;
	private int _suiteIndex;
	private FlashScreen _suiteScreen;

	private List<MovieClip> _flashes = new List<MovieClip>();
	private List<int> _flashFramesLeft = new List<int>();
	private List<int> _flashFrames = new List<int>();

	public ScreenManager(MainGame main, MovieClip container, ScreenFactory factory, Game game) : base(game, factory)
	{
		_main = main;
		_container = container;
		_screenLayer = new MovieClip();
		_screenLayer.name = "screens";
		_flashLayer = new MovieClip();
		_flashLayer.name = "flashes";
		_flashLayer.mouseEnabled = false;
		if (_container != null)
		{
			_container.addChild(_screenLayer);
			_container.addChild(_flashLayer);
		}
		_instance = this;
	}

	public static ScreenManager getinstance()
	{
		return _instance;
	}

	public MovieClip container
	{
		get { return _container; }
	}

	public MainGame main
	{
		get { return _main; }
	}

	public FlashScreen ShowScreen(int id)
	{
		return ShowScreen(id, false, false);
	}

	/// <summary>
	/// Creates screen id, Inits it and shows its clip on top. closeOthers removes every other open
	/// screen first; onTop keeps it above the screens shown after it.
	/// </summary>
	public FlashScreen ShowScreen(int id, bool closeOthers, bool onTop)
	{
		if (closeOthers)
		{
			while (numActive > 0)
				DestroyFactoryObject(activeFactoryObjects[numActive - 1]);
		}
		MetaObject meta = new MetaObject();
		meta.instanceType = id;
		FlashScreen screen = CreateFactoryObject(id, meta) as FlashScreen;
		if (onTop && screen != null && screen.isInit)
		{
			_onTop.Add(screen);
			if (screen.screenClip.parent == _screenLayer)
				_screenLayer.removeChild(screen.screenClip);
			_screenLayer.addChild(screen.screenClip);
		}
		return screen;
	}

	/// <summary>
	/// Shows the screens one after the other: each opens when the one before is removed.
	/// </summary>
	public void ShowSuiteScreen(int[] ids)
	{
		_suite = ids;
		_suiteIndex = 0;
		ShowNextOfSuite();
	}

	private void ShowNextOfSuite()
	{
		while (_suite != null && _suiteIndex < _suite.Length)
		{
			_suiteScreen = ShowScreen(_suite[_suiteIndex++]);
			if (_suiteScreen != null && _suiteScreen.isInit)
				return;
		}
		_suite = null;
		_suiteScreen = null;
	}

	/// <summary>
	/// Called by FlashScreen.Init: its clip goes on top of the screens, under those kept on top.
	/// </summary>
	public void AddScreenClip(FlashScreen screen)
	{
		int index = _screenLayer.numChildren;
		for (int i = 0; i < _onTop.Count; i++)
		{
			MovieClip top = _onTop[i].screenClip;
			if (top != null && top.parent == _screenLayer)
				index = System.Math.Min(index, _screenLayer.getChildIndex(top));
		}
		_screenLayer.addChildAt(screen.screenClip, index);
	}

	public void RemoveScreen(FlashScreen screen)
	{
		DestroyFactoryObject(screen);
	}

	public override void DestroyFactoryObject(FactoryObject o)
	{
		base.DestroyFactoryObject(o);
		FlashScreen screen = o as FlashScreen;
		if (screen == null)
			return;
		_onTop.Remove(screen);
		if (screen == _suiteScreen)
		{
			_suiteScreen = null;
			ShowNextOfSuite();
		}
	}

	/// <summary>
	/// Refreshes every open screen (after a language change, a purchase ...).
	/// </summary>
	public void RefreshAll()
	{
		FactoryObject[] screens = new FactoryObject[numActive];
		Array.Copy(activeFactoryObjects, screens, numActive);
		for (int i = 0; i < screens.Length; i++)
		{
			FlashScreen screen = screens[i] as FlashScreen;
			if (screen != null && screen.isInit)
				screen.Refresh();
		}
	}

	/// <summary>
	/// A full-screen flash of color (0xRRGGBB) that fades out over frames frames.
	/// </summary>
	public void CreateFlashScreen(uint color, int frames)
	{
		CreateFlashScreen((int)(color & 0xFFFFFF), frames);
	}

	public void CreateFlashScreen(int color, int frames)
	{
		MovieClip flash = new MovieClip();
		flash.name = "flash";
		flash.mouseEnabled = false;
		Utils.SetColor2(flash, color);
		flash.alpha = 1f;
		_flashLayer.addChild(flash);
		_flashes.Add(flash);
		_flashFrames.Add(System.Math.Max(1, frames));
		_flashFramesLeft.Add(System.Math.Max(1, frames));
	}

	/// <summary>
	/// One frame: every open screen, then the flashes.
	/// </summary>
	public override void Update()
	{
		base.Update();
		for (int i = _flashes.Count - 1; i >= 0; i--)
		{
			int left = _flashFramesLeft[i] - 1;
			_flashFramesLeft[i] = left;
			_flashes[i].alpha = (float)left / _flashFrames[i];
			if (left <= 0)
			{
				_flashLayer.removeChild(_flashes[i]);
				_flashes.RemoveAt(i);
				_flashFrames.RemoveAt(i);
				_flashFramesLeft.RemoveAt(i);
			}
		}
	}

	protected override void UpdateFactoryObject(FactoryObject o)
	{
		FlashScreen screen = o as FlashScreen;
		if (screen != null)
			screen.Update(_main);
		else
			o.Update();
	}
}
