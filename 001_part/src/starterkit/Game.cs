using System;
using System.Collections.Generic;

/// The game: holds the managers, the camera and the running level (its layers and level event),
/// and runs one frame of the level per Update. isInit is true while a level is loaded.
[Serializable]
public class Game : MovieClip
{
	private MetaGame _metaGame;
	private GameManagers _managers;
	private GameCamera _camera;
	private MetaLevel _metaLevel;
	private List<LevelLayer> _layers = new List<LevelLayer>();
	private LevelLayer _actionLayer;
	private bool _isInit;
	private bool _paused;
	private bool _isUpdating;
	private bool _destroyLevelAfterUpdate;
	private List<FactoryObject> _toDestroy = new List<FactoryObject>();
	private int _numLevelsDestroyed;
	private int _money;
	private int _score;

	public Game()
	{
	}

	public virtual void Init(MetaGame metaGame)
	{
		_metaGame = metaGame;
		_managers = metaGame.gameManagers;
		_camera = new GameCamera(this);
		_isInit = false;
		_paused = false;
	}

	/// Builds the level (layers, camera, level event) and calls onLoaded through LevelLoaded.
	/// A running level is destroyed first, so a level can be loaded again (retry).
	public virtual void LoadLevel(MetaLevel metaLevel, Callback onLoaded, Callback onProgress)
	{
		if (_isInit) Destroy();
		_destroyLevelAfterUpdate = false;
		_toDestroy.Clear();

		_metaLevel = metaLevel;
		_paused = false;
		if (speedManager != null) speedManager.SetSpeed(1);

		// Layers: the farthest (lowest z, the camera looks from a positive z) first so the nearest
		// is drawn on top; equal z keep the XML order.
		List<MetaLayer> metaLayers = new List<MetaLayer>();
		for (int i = 0; i < metaLevel.layers.Length; i++)
		{
			int at = metaLayers.Count;
			while (at > 0 && metaLayers[at - 1].z > metaLevel.layers[i].z) at--;
			metaLayers.Insert(at, metaLevel.layers[i]);
		}
		_actionLayer = null;
		for (int i = 0; i < metaLayers.Count; i++)
		{
			LevelLayer layer = new LevelLayer(metaLayers[i], this);
			_layers.Add(layer);
			addChild(layer);
			if (metaLayers[i].isActionLayer && _actionLayer == null) _actionLayer = layer;
		}
		if (_actionLayer == null && _layers.Count > 0) _actionLayer = _layers[_layers.Count - 1];

		_camera.SetDynamicFollow(null);
		_camera.SetBounds(metaLevel.cameraMinX, metaLevel.cameraMaxX, metaLevel.cameraMinY, metaLevel.cameraMaxY);
		_camera.Goto(this, metaLevel.cameraX, metaLevel.cameraY, metaLevel.cameraZ);

		_isInit = true;

		if (levelEventManager != null) levelEventManager.CreateLevelEvent(metaLevel);

		if (onProgress != null) onProgress.DoCallback();
		LevelLoaded(onLoaded);
	}

	/// The level is built: tells the one who asked for it.
	protected virtual void LevelLoaded(Callback c)
	{
		if (c != null) c.DoCallback();
	}

	/// Creates a player actor from its meta through the hero manager.
	public virtual Actor AddPlayerFromMeta(MetaActor meta, bool isPlayer2)
	{
		return heroManager.CreateActor(meta);
	}

	public virtual Actor GetPlayer1()
	{
		return heroManager == null ? null : heroManager.GetPlayer1();
	}

	public virtual void Pause(bool pause)
	{
		_paused = pause;
	}

	/// One frame of the running level. While paused only the level event runs (it checks paused
	/// itself). Objects queued by DestroyAfterUpdate, and the level itself when asked, are
	/// destroyed at the end.
	public virtual void Update()
	{
		if (_isInit)
		{
			_isUpdating = true;
			try
			{
				if (_paused)
				{
					levelEventManager.Update();
				}
				else
				{
					behaviorManager.Update();
					heroManager.Update();
					enemyManager.Update();
					weaponManager.Update();
					ammoManager.Update();
					itemManager.Update();
					gameEffectManager.Update();
					levelEventManager.Update();
					for (int i = 0; i < _layers.Count; i++) _layers[i].Update();
					_camera.Update();
				}
			}
			finally
			{
				_isUpdating = false;
			}
		}
		FlushDestroyAfterUpdate();
	}

	/// Queues an object to be destroyed through its manager once the current frame is done.
	public virtual void DestroyAfterUpdate(FactoryObject o)
	{
		if (o == null || _toDestroy.Contains(o)) return;
		_toDestroy.Add(o);
		if (!_isUpdating && !_isInit) FlushDestroyAfterUpdate();
	}

	/// Destroys the running level once the current frame is done.
	public virtual void DestroyAfterUpdate()
	{
		_destroyLevelAfterUpdate = true;
	}

	private void FlushDestroyAfterUpdate()
	{
		while (_toDestroy.Count > 0)
		{
			FactoryObject o = _toDestroy[0];
			_toDestroy.RemoveAt(0);
			if (o.ownerManager != null) o.ownerManager.DestroyFactoryObject(o);
			else if (o.isInit) o.Destroy();
		}
		if (_destroyLevelAfterUpdate)
		{
			_destroyLevelAfterUpdate = false;
			if (_isInit) Destroy();
		}
	}

	/// Destroys the running level now.
	public virtual void DestroyLevel()
	{
		if (_isInit) Destroy();
	}

	/// Destroys the running level: every actor, weapon, behavior and effect, the level event, the
	/// layers; the game stays ready for another LoadLevel.
	protected virtual void Destroy()
	{
		_toDestroy.Clear();
		_destroyLevelAfterUpdate = false;
		_camera.SetDynamicFollow(null);

		heroManager.DestroyAll();
		enemyManager.DestroyAll();
		itemManager.DestroyAll();
		ammoManager.DestroyAll();
		weaponManager.DestroyAll();
		behaviorManager.DestroyAll();
		gameEffectManager.DestroyAll();
		levelEventManager.DestroyAll();

		for (int i = _layers.Count - 1; i >= 0; i--)
		{
			LevelLayer layer = _layers[i];
			if (layer.parent == this) removeChild(layer);
			layer.Destroy();
		}
		_layers.Clear();
		_actionLayer = null;
		_metaLevel = null;
		_paused = false;
		_isInit = false;
		_numLevelsDestroyed++;
	}

	/// Hook: the game is over.
	public virtual void GameOver()
	{
		Pause(true);
	}

	/// Hook: opens the options.
	public virtual void Options()
	{
		Pause(true);
	}

	/// Hook: opens the shop.
	public virtual void Shop()
	{
		Pause(true);
	}

	public virtual void AddMoney(int amount)
	{
		_money += amount;
	}

	public virtual void AddScore(int score)
	{
		_score += score;
	}

	public virtual Hero hero
	{
		get { return GetPlayer1() as Hero; }
	}

	public virtual int upgradePts
	{
		get { return _money; }
	}

	public virtual int score
	{
		get { return _score; }
	}

	public bool isInit
	{
		get { return _isInit; }
	}

	/// How many levels were destroyed since the game started.
	public int numLevelsDestroyed
	{
		get { return _numLevelsDestroyed; }
	}

	public bool paused
	{
		get { return _paused; }
	}

	public MetaGame metaGame
	{
		get { return _metaGame; }
	}

	public MetaLevel metaLevel
	{
		get { return _metaLevel; }
	}

	public GameManagers gameManagers
	{
		get { return _managers; }
	}

	public GameCamera camera
	{
		get { return _camera; }
	}

	public LevelLayer actionLayer
	{
		get { return _actionLayer; }
	}

	/// The layer made for metaLayer in LoadLevel, null when none.
	public LevelLayer GetLayer(MetaLayer metaLayer)
	{
		for (int i = 0; i < _layers.Count; i++)
		{
			if (_layers[i].metaLayer == metaLayer) return _layers[i];
		}
		return null;
	}

	public LevelLayer[] layers
	{
		get { return _layers.ToArray(); }
	}

	public SpeedManager speedManager
	{
		get { return _managers == null ? null : _managers.speedManager; }
	}

	public TeamFactory teamFactory
	{
		get { return _managers == null ? null : _managers.teamFactory; }
	}

	public MetaManager metaManager
	{
		get { return _managers == null ? null : _managers.metaManager; }
	}

	public AmmoManager ammoManager
	{
		get { return _managers == null ? null : _managers.ammoManager; }
	}

	public BehaviorManager behaviorManager
	{
		get { return _managers == null ? null : _managers.behaviorManager; }
	}

	public EnemyManager enemyManager
	{
		get { return _managers == null ? null : _managers.enemyManager; }
	}

	public GameEffectManager gameEffectManager
	{
		get { return _managers == null ? null : _managers.gameEffectManager; }
	}

	public HeroManager heroManager
	{
		get { return _managers == null ? null : _managers.heroManager; }
	}

	public ItemManager itemManager
	{
		get { return _managers == null ? null : _managers.itemManager; }
	}

	public LevelEventManager levelEventManager
	{
		get { return _managers == null ? null : _managers.levelEventManager; }
	}

	public WeaponManager weaponManager
	{
		get { return _managers == null ? null : _managers.weaponManager; }
	}
}
