using System;

/// <summary>
/// Shark of Boss2's inner ring. It has no behavior: Boss2 carries it around itself, and it goes
/// with the boss, so the camera check never removes it.
/// </summary>
[Serializable]
public class Boss2Enemy1 : Enemy
{
	public Boss2Enemy1()
	{
	}

	protected override void NextExplosion()
	{
		(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionFish((int)px, (int)py);
	}

	protected override int animId
	{
		get { return SK_AnimationFactory.ID_FX_BOSS2_ENEMY1; }
	}

	public override bool autoDieOnCamera
	{
		get { return false; }
	}
}
