using System;

/// The game effect classes GameEffectManager makes (MetaGameEffect.instanceType is their id):
/// the plain GameEffect, used by CreateStaticFx, first; the game pushes its own after it.
[Serializable]
public class GameEffectFactory : ObjectFactory
{
	[NonSerialized]
	public static int ID_STATIC_FX;

	protected override void AddGameClass()
	{
		base.AddGameClass();
		ID_STATIC_FX = PushClassLink(typeof(GameEffect));
	}
}
