using System;

/// <summary>
/// Fast shark that crosses the view in a straight line (BehaviorEnemy2, speed 4) and bites the
/// hero on contact.
/// </summary>
[Serializable]
public class Enemy2 : Enemy1
{
	protected override int animId
	{
		get { return SK_AnimationFactory.ID_FX_ENEMY2; }
	}
}
