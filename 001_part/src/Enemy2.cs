using System;

/// <summary>
/// Fast shark that crosses the view in a straight line (BehaviorEnemy2, speed 4) and bites the
/// hero on contact.
/// </summary>
[Serializable]
public class Enemy2 : Enemy
{
	public Enemy2()
	{
	}

	public override void Move()
	{
		base.Move();
		vx = handleMove.x * context.speedManager.GetSpeed();
		vy = handleMove.y * context.speedManager.GetSpeed();
		px = px + vx;
		py = py + vy;
	}

	/// <summary>
	/// Sharks burst into the fish explosion.
	/// </summary>
	protected override void NextExplosion()
	{
		(context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionFish((int)px, (int)py);
	}

	protected override int animId
	{
		get { return SK_AnimationFactory.ID_FX_ENEMY2; }
	}
}
