using System;

/// Creates the level event of a level (its class is the level's levelEventId, matched by class
/// name against the factory's links) and runs it every frame.
[Serializable]
public class LevelEventManager : FactoryManager
{
	private LevelEvent _current;

	public LevelEventManager(Game context, LevelEventFactory factory) : base(context, factory)
	{
	}

	public virtual LevelEvent CreateLevelEvent(MetaLevel metaLevel)
	{
		int id = factory.GetClassLinkIdByName(metaLevel.levelEventId);
		if (id < 0)
		{
			if (factory.numClassLinks == 0) throw new ArgumentException("no level event class for " + metaLevel.levelEventId);
			id = 0;
		}
		_current = CreateFactoryObject(id, metaLevel) as LevelEvent;
		return _current;
	}

	/// The event of the running level; after the level is destroyed it stays the last one (its
	/// state can still be read, e.g. by the game over screen) until another level loads.
	public LevelEvent GetCurrentLevelEvent()
	{
		return _current;
	}

	protected override void UpdateFactoryObject(FactoryObject o)
	{
		LevelEvent levelEvent = o as LevelEvent;
		if (levelEvent != null) levelEvent.UpdateLevel(context);
		o.Update();
	}
}
