using System;

/// Data object; clone() gives a new instance of the same class with cloneAttributes(this) applied.
[Serializable]
public class MetaObject : FactoryObject
{
	private int _instanceType = -1;

	public MetaObject()
	{
	}

	/// Copies the attributes of metaObject into this one.
	public virtual void cloneAttributes(MetaObject metaObject)
	{
		_instanceType = metaObject.instanceType;
	}

	public virtual MetaObject clone()
	{
		MetaObject copy;
		MetaManager mgr = MetaManager.getinstance();
		if (mgr != null && factoryId >= 0 && mgr.metaFactory.GetClassLink(factoryId) == GetType())
		{
			copy = mgr.CreateMetaData(factoryId);
		}
		else
		{
			copy = (MetaObject)Activator.CreateInstance(GetType());
			copy.factoryId = factoryId;
			copy.Init(null, context);
		}
		copy.cloneAttributes(this);
		return copy;
	}

	/// Factory id of the logic class this meta creates.
	public virtual int instanceType
	{
		get { return _instanceType; }
		set { _instanceType = value; }
	}
}
