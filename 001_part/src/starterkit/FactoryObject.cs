using System;

/// Base of everything a factory makes: metas, screens, actors, behaviors ...
[Serializable]
public class FactoryObject
{
	private MetaObject _metaInfo;
	private Game _context;
	private bool _isInit;

	/// Class-link id of the factory this object was created from (-1 when made by hand).
	public int factoryId = -1;

	// the manager whose active list holds this object (null when not managed)
	internal FactoryManager ownerManager;

	public FactoryObject()
	{
	}

	public virtual void Init(MetaObject metaInfo, Game context)
	{
		_metaInfo = metaInfo;
		_context = context;
		_isInit = true;
	}

	public virtual void Destroy()
	{
		_isInit = false;
		_metaInfo = null;
	}

	/// Per-frame hook; nothing to do by default.
	public virtual void Update()
	{
	}

	public virtual MetaObject metaInfo
	{
		get { return _metaInfo; }
	}

	public virtual Game context
	{
		get { return _context; }
	}

	public virtual bool isInit
	{
		get { return _isInit; }
	}
}
