using System;

/// Holds the live objects made by one factory, updates them each frame and destroys them.
[Serializable]
public class FactoryManager
{
	public Game context;
	public ObjectFactory factory;

	/// The first numActive entries are the live objects, in creation order.
	public FactoryObject[] activeFactoryObjects;
	public int numActive;

	private FactoryObject[] _updateBuffer;

	public FactoryManager(Game context, ObjectFactory factory)
	{
		this.context = context;
		this.factory = factory;
		activeFactoryObjects = new FactoryObject[16];
		_updateBuffer = new FactoryObject[16];
		numActive = 0;
	}

	public FactoryObject CreateFactoryObject(int id, MetaObject metaInfo)
	{
		FactoryObject o = (FactoryObject)factory.GetNewInstance(id);
		o.factoryId = id;
		AddActive(o);
		o.Init(metaInfo, context);
		return o;
	}

	/// Adds an object made elsewhere to the live list (it is then updated and destroyed here).
	public void AddActive(FactoryObject o)
	{
		if (o.ownerManager == this) return;
		if (numActive == activeFactoryObjects.Length)
			Array.Resize(ref activeFactoryObjects, activeFactoryObjects.Length * 2);
		activeFactoryObjects[numActive++] = o;
		o.ownerManager = this;
	}

	/// Takes the object out of the live list (keeping the order of the others) without destroying it.
	public bool RemoveActive(FactoryObject o)
	{
		if (o == null) return false;
		int i = Array.IndexOf(activeFactoryObjects, o, 0, numActive);
		if (i < 0) return false;
		Array.Copy(activeFactoryObjects, i + 1, activeFactoryObjects, i, numActive - i - 1);
		numActive--;
		activeFactoryObjects[numActive] = null;
		if (o.ownerManager == this) o.ownerManager = null;
		return true;
	}

	/// Removes the object from the live list and destroys it; safe to call during Update.
	public virtual void DestroyFactoryObject(FactoryObject o)
	{
		if (o == null) return;
		bool wasActive = RemoveActive(o);
		if (wasActive || o.isInit) o.Destroy();
	}

	/// Updates every object live at the start of the frame that is still live when its turn comes;
	/// objects created meanwhile wait for the next frame.
	public virtual void Update()
	{
		int n = numActive;
		if (_updateBuffer.Length < n) _updateBuffer = new FactoryObject[activeFactoryObjects.Length];
		Array.Copy(activeFactoryObjects, _updateBuffer, n);
		for (int i = 0; i < n; i++)
		{
			FactoryObject o = _updateBuffer[i];
			_updateBuffer[i] = null;
			if (o == null || o.ownerManager != this) continue;
			UpdateFactoryObject(o);
		}
	}

	/// One object's frame; managers of actors pass the game along.
	protected virtual void UpdateFactoryObject(FactoryObject o)
	{
		o.Update();
	}

	public int GetNbActiveById(int id)
	{
		int n = 0;
		for (int i = 0; i < numActive; i++)
		{
			if (activeFactoryObjects[i].factoryId == id) n++;
		}
		return n;
	}

	/// Live objects created from the class-link id (in creation order).
	public FactoryObject[] GetActiveById(int id)
	{
		FactoryObject[] res = new FactoryObject[GetNbActiveById(id)];
		int k = 0;
		for (int i = 0; i < numActive; i++)
		{
			if (activeFactoryObjects[i].factoryId == id) res[k++] = activeFactoryObjects[i];
		}
		return res;
	}

	/// Destroys every live object, the most recent first (and those their Destroy creates).
	public virtual void DestroyAll()
	{
		for (int pass = 0; pass < 8 && numActive > 0; pass++)
		{
			FactoryObject[] live = new FactoryObject[numActive];
			Array.Copy(activeFactoryObjects, live, numActive);
			for (int i = live.Length - 1; i >= 0; i--)
			{
				if (live[i].ownerManager == this) DestroyFactoryObject(live[i]);
			}
		}
	}
}
