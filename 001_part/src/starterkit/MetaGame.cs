using System;

/// Data of the whole game: the view size (the game's resolution), the debug switch and the
/// managers the game runs with.
[Serializable]
public class MetaGame : MetaObject
{
	public int width;
	public int height;
	public bool debug;
	public GameManagers gameManagers;

	public MetaGame()
	{
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaGame m = metaObject as MetaGame;
		width = m.width;
		height = m.height;
		debug = m.debug;
		gameManagers = m.gameManagers;
	}
}
