using System;

/// Factory of the level event classes; a level names its event class by levelEventId.
[Serializable]
public class LevelEventFactory : ObjectFactory
{
	public LevelEventFactory()
	{
	}
}
