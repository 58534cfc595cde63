using System;

/// <summary>
/// Registry of the animation classes: PushClassLink(typeof(FX_...)) gives each its id. Id 0 is
/// the framework's empty animation (a blank one-frame clip), so the game's ids start at 1 and a
/// view whose animation id is still 0 has no game animation yet.
/// </summary>
[Serializable]
public class AnimationFactory : ObjectFactory
{
	public static int DEFAULT_GROUP = 0;

	[NonSerialized]
	public static int ID_EMPTY;

	public AnimationFactory()
	{
		ID_EMPTY = PushClassLink(typeof(FlashAnimation));
	}

	/// <summary>
	/// The group an asset is loaded with; every asset is in the default group unless a game
	/// factory splits them.
	/// </summary>
	public virtual int GetAnimationAssetGroup(AnimationAsset a)
	{
		return DEFAULT_GROUP;
	}
}
