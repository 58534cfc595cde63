using System;

/// Factory of the meta (data) classes; the game registers its metas in its subclass.
[Serializable]
public class MetaFactory : ObjectFactory
{
	public MetaFactory()
	{
	}
}
