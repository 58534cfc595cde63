using System;

/// <summary>
/// Small shark that crosses the view in a straight line (BehaviorEnemy1, speed 2) and bites the
/// hero on contact.
/// </summary>
[Serializable]
public class Enemy1 : Enemy
{
	public Enemy1()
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
		get { return SK_AnimationFactory.ID_FX_ENEMY1; }
	}
}
