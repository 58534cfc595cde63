/*
 * Spawns game effects from metadata built through MetaManager. Explosion helpers create bursts of
 * ExplosionBranch particles in the ABOVE container, with random angle, force and position jitter.
 * The fading and coin helpers place FxFading and FxCollectCoin effects in the BELOW container.
 */
using System;

[Serializable]
public class SK_GameEffectManager : GameEffectManager
{
	public int maxParticule;
	
	public SK_GameEffectManager(Game context, GameEffectFactory gameEffectFactory) : base(context, gameEffectFactory)
	{
		// Each explosion burst uses 3 particles in low-quality mode and 10 otherwise.
		maxParticule = SK_VersionInfo.lowQuality ? 3 : 10;
	}
	
	public virtual void CreateBigExplosionBoss(int px, int py, Boss b)
	{
		// Stays 0 if the boss is none of the four types. With independent ifs, a later match
		// overrides an earlier one.
		int idAnim = 0;
		if (b is Boss1)
		{
			idAnim = SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULE;	
		}
		if (b is Boss2)
		{
			idAnim = SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULE;	
		}
		if (b is Boss3)
		{
			idAnim = SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULEBOSS3;	
		}
		if (b is Boss4)
		{
			idAnim = SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULEBOSS4;	
		}
		
		int i;
		
		for (i = 0; i < maxParticule; i++)
		{
			// (int)(random * 16 - 8) truncates toward zero, giving -8 to 7. Zero is twice as
			// likely as any other value, since all of (-1, 1) maps to it.
			CreateExplosionBranch(px, py, (int)(Math.random() * 16 - 8), idAnim);
		}
	}
	
	public virtual void CreateBigExplosion(int px, int py)
	{
		int i;

		for (i = 0; i < maxParticule; i++)
		{
			CreateExplosionBranch(px, py, (int)(Math.random() * 16 - 8), SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULE);
		}
	}
	
	public virtual void CreateBigExplosionFish(int px, int py)
	{
		int i;
		
		for (i = 0; i < maxParticule; i++)
		{
			CreateExplosionBranch(px, py, (int)(Math.random() * 16 - 8), SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULESHARK);
		}
	}

	public virtual void CreateSmallExplosion(int px, int py)
	{
		int i;

		for (i = 0; i < maxParticule; i++)
		{
			// The force range is -3 to 2, with 0 most common, so small explosions stay tight
			// around the point.
			CreateExplosionBranch(px, py, (int)(Math.random() * 6 - 3), SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULE);
		}
	}
	
	public virtual void CreateCustomExplosion(int px, int py, int numBranch)
	{
		int i;
		for (i = 0; i < numBranch; i++)
		{
			CreateExplosionBranch(px, py, (int)(Math.random() * 6 - 3), SK_AnimationFactory.ID_FX_EXPLOSIONPARTICULE);
		}
	}
	
	private ExplosionBranch CreateExplosionBranch(int px, int py, int force, int animId)
	{
		MetaGameEffect metaInfo = MetaManager.getinstance().CreateMetaGameEffect(SK_GameEffectFactory.ID_FX_EXPLOSION_BRANCH, animId, GameEffectContainerId.ABOVE, px, py, -1, false, context.actionLayer.metaLayer);
		// Velocity is the force applied along a random angle, so a negative force flips the
		// direction. The start point is jittered by up to 5 units on each axis.
		double ang = Math.random() * 360;
		metaInfo.vx = EquationVecto.MyCos((float)ang) * force;
		metaInfo.vy = EquationVecto.MySin((float)ang) * force;
		metaInfo.x += Math.random() * 10 - 5;
		metaInfo.y += Math.random() * 10 - 5;
		
		return CreateGameEffect(metaInfo) as ExplosionBranch;
	}
	
	public virtual FxFading CreateFading(int x, int y, int animId, int timeWaitBeforeFade)
	{
		MetaGameEffect metaInfo = MetaManager.getinstance().CreateMetaGameEffect(SK_GameEffectFactory.ID_FX_FADING, animId, GameEffectContainerId.BELOW, x, y, -1, true, context.actionLayer.metaLayer);
		FxFading toReturn = CreateGameEffect(metaInfo) as FxFading;
		// waitime is set after creation, so it overrides the default delay the effect starts with.
		toReturn.waitime = timeWaitBeforeFade;
		return toReturn;
	}
	
	public virtual FxFading CreatePointille(int x, int y)
	{
		// Reuses the fading effect with a fixed animation and leaves the delay at the effect's
		// default.
		MetaGameEffect metaInfo = MetaManager.getinstance().CreateMetaGameEffect(SK_GameEffectFactory.ID_FX_FADING, SK_AnimationFactory.ID_FX_POINTILLE, GameEffectContainerId.BELOW, x, y, -1, true, context.actionLayer.metaLayer);
		return CreateGameEffect(metaInfo) as FxFading;
	}
	
	public virtual FxCollectCoin CreateCollectCoin(int x, int y, int animId)
	{
		MetaGameEffect metaInfo = MetaManager.getinstance().CreateMetaGameEffect(SK_GameEffectFactory.ID_FX_COLLECT_COIN, animId, GameEffectContainerId.BELOW, x, y, -1, true, context.actionLayer.metaLayer);
		return CreateGameEffect(metaInfo) as FxCollectCoin;
	}
}
