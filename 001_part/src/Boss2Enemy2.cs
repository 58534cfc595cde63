using System;

/// <summary>
/// Shark of Boss2's outer ring. It has no behavior: Boss2 carries it around itself, and it goes
/// with the boss, so the camera check never removes it.
/// </summary>
[Serializable]
public class Boss2Enemy2 : Enemy
{
	public Boss2Enemy2()
	{
	}

	protected override void NextExplosion()
	{
		(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionFish((int)px, (int)py);
	}

	protected override int animId
	{
		get { return SK_AnimationFactory.ID_FX_BOSS2_ENEMY2; }
	}

	public override bool autoDieOnCamera
	{
		get { return false; }
	}
}
