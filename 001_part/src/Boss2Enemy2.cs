using System;

/// <summary>
/// Shark of Boss2's outer ring, carried like the inner ones (Boss2Enemy1).
/// </summary>
[Serializable]
public class Boss2Enemy2 : Boss2Enemy1
{
	protected override int animId
	{
		get { return SK_AnimationFactory.ID_FX_BOSS2_ENEMY2; }
	}
}
