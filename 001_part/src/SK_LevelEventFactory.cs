/*
 * Registers LevelEvent1 with the level event factory by its class link.
 */
using System;

[Serializable]
public class SK_LevelEventFactory : LevelEventFactory
{
	
	public SK_LevelEventFactory ()
	{
		PushClassLink(typeof(LevelEvent1));
	}
}
