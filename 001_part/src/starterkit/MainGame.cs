using System;

/// The application: builds the managers (CreateManagers, done by the game's subclass) and runs one
/// frame per Update, which the FlashManager component calls every Unity frame.
[Serializable]
public class MainGame : MovieClip
{
	public static MainGame instance;

	protected Game _game;
	protected AnimationManager _animMgr;
	protected Jukebox _jukeBox;
	protected ScreenManager _screenMgr;
	protected PhysicManager _physicMgr;
	protected GameManagers _gameManagers;
	protected MetaGame _metaGame;

	private bool _isInit;
	private int _levelsCleared;

	public MainGame()
	{
		instance = this;
	}

	/// Builds the managers and the game; the subclass then opens its first screen.
	public virtual void Init()
	{
		instance = this;
		CreateManagers();
		_isInit = true;
	}

	/// Hook: the game's subclass creates the game, the managers and the meta game here.
	protected virtual void CreateManagers()
	{
	}

	/// One frame: the screens, then the game (which runs its level, if any), then the music fades.
	public virtual void Update()
	{
		if (!_isInit) return;
		ScreenManager screens = ScreenManager.getinstance();
		if (screens != null) screens.Update();
		if (_game != null) _game.Update();
		if (_jukeBox != null) _jukeBox.Update();
	}

	/// Hook: a purchase was paid; by default the screens show the new state.
	protected virtual void onItemPurchasedSuccess()
	{
		ScreenManager screens = ScreenManager.getinstance();
		if (screens != null) screens.RefreshAll();
	}

	/// Called by the premium API when the store answers that a purchase is paid.
	public void OnPurchaseSucceeded()
	{
		onItemPurchasedSuccess();
	}

	/// Frees the memory the destroyed levels left behind (once per destroyed level, however
	/// often it is asked).
	public virtual void ClearAllCaches()
	{
		if (_game == null || _game.isInit || _game.numLevelsDestroyed == _levelsCleared) return;
		_levelsCleared = _game.numLevelsDestroyed;
		GC.Collect();
	}

	public Game game
	{
		get { return _game; }
	}

	public GameManagers gameManagers
	{
		get { return _gameManagers; }
	}

	public MetaGame metaGame
	{
		get { return _metaGame; }
	}

	public bool isInit
	{
		get { return _isInit; }
	}
}
