using System;

/// The script of a level: created by LevelEventManager when the level loads (its metaInfo is the
/// MetaLevel), then run once a frame through UpdateLevel; the game's subclasses spawn the enemies.
[Serializable]
public class LevelEvent : FactoryObject
{
	private float _levelTime;

	public LevelEvent()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		_levelTime = 0;
	}

	/// One frame of the level (also called while the game is paused: check context.paused).
	public virtual void UpdateLevel(Game context)
	{
		if (!context.paused) _levelTime += context.speedManager.GetSpeed();
	}

	/// The level this event runs.
	public MetaLevel metaLevel
	{
		get { return metaInfo as MetaLevel; }
	}

	/// Frames (at speed 1) the level has run unpaused.
	public float levelTime
	{
		get { return _levelTime; }
	}

	public virtual Hero hero
	{
		get { return context.GetPlayer1() as Hero; }
	}
}
