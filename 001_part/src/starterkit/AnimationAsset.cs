using System;

/// <summary>
/// What AnimationManager knows of one animation id: the placeholder class the AnimationFactory
/// links to it and the asset group the factory puts it in. instanceType is the animation id.
/// </summary>
[Serializable]
public class AnimationAsset : MetaObject
{
	public Type classLink;
	public int group;

	public AnimationAsset()
	{
	}

	public AnimationAsset(int id, Type classLink)
	{
		instanceType = id;
		this.classLink = classLink;
	}
}
