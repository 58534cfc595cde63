using System;
using System.Collections.Generic;

/// <summary>
/// Makes the animations: CreateAnimation(id) builds a new instance of the class registered under
/// id in the AnimationFactory and hands it back as a FlashAnimation; Destroy releases it.
/// </summary>
[Serializable]
public class AnimationManager
{
	private static AnimationManager _instance;

	private AnimationFactory _factory;
	private Dictionary<int, AnimationAsset> _assets;

	public AnimationManager(AnimationFactory factory)
	{
		_factory = factory;
		_assets = new Dictionary<int, AnimationAsset>();
		_instance = this;
	}

	public static AnimationManager instance
	{
		get { return _instance; }
	}

	public static AnimationManager getinstance()
	{
		return _instance;
	}

	public virtual AnimationFactory factory
	{
		get { return _factory; }
	}

	/// <summary>
	/// The asset of an id, made once and shared by every animation of that id.
	/// </summary>
	public virtual AnimationAsset GetAsset(int id)
	{
		AnimationAsset asset;
		if (!_assets.TryGetValue(id, out asset))
		{
			asset = new AnimationAsset(id, _factory.GetClassLink(id));
			asset.group = _factory.GetAnimationAssetGroup(asset);
			_assets[id] = asset;
		}
		return asset;
	}

	/// <summary>
	/// A new animation of the class linked to id, on its first frame and playing. A class that is
	/// a plain MovieClip rather than a FlashAnimation is wrapped as the only child of one.
	/// </summary>
	public virtual FlashAnimation CreateAnimation(int id)
	{
		AnimationAsset asset = GetAsset(id);
		object o = _factory.GetNewInstance(id);
		FlashAnimation anim = o as FlashAnimation;
		if (anim == null)
		{
			anim = new FlashAnimation();
			DisplayObject d = o as DisplayObject;
			if (d != null)
				anim.addChild(d);
		}
		anim.InitAnimation(asset);
		return anim;
	}

	/// <summary>
	/// Stops the animation and takes it off its parent.
	/// </summary>
	public virtual void Destroy(FlashAnimation anim)
	{
		if (anim == null)
			return;
		if (anim.parent != null)
			anim.parent.removeChild(anim);
		anim.ReleaseAnimation();
	}
}
