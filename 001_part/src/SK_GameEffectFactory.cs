/*
 * Registers the three effect classes after the base ones, storing the id that PushClassLink
 * returns for each.
 */
using System;

[Serializable]
public class SK_GameEffectFactory : GameEffectFactory
{
	[NonSerialized]
	public static int ID_FX_EXPLOSION_BRANCH;
	[NonSerialized]
	public static int ID_FX_FADING;
	[NonSerialized]
	public static int ID_FX_COLLECT_COIN;
	
	protected override void AddGameClass()
	{
		// The base classes are registered first, so these ids follow the base factory's own.
		base.AddGameClass();
		
		ID_FX_EXPLOSION_BRANCH	= PushClassLink(typeof(ExplosionBranch));
		ID_FX_FADING			= PushClassLink(typeof(FxFading));
		ID_FX_COLLECT_COIN		= PushClassLink(typeof(FxCollectCoin));
	}
}
