using System;

/// Data of a behavior: instanceType is the behavior class id (BehaviorFactory), param its numbers.
[Serializable]
public class MetaBehavior : MetaObject
{
	public float[] param;

	public MetaBehavior()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		param = null;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaBehavior m = metaObject as MetaBehavior;
		param = m.param == null ? null : (float[])m.param.Clone();
	}
}
