/*
 * A coin effect that eases toward the top centre of the camera view and refreshes the cash display
 * when it arrives.
 */
using System;

[Serializable]
public class FxCollectCoin : GameEffect
{
	private int gotoX
	{
		get { return (int)(context.camera.GetXLeftBorder(layer) + context.camera.widthView * 0.5f); }
	}
	
	private int gotoY
	{
		get { return (int)(context.camera.GetYUpBorder(layer) + 25); }
	}
	
	public override void Update(Game context)
	{
		base.Update(context);
		
		// Each update covers 10% of the remaining distance, scaled by game speed.
		px += (gotoX - px) * 0.1f * context.speedManager.GetSpeed();
		py += (gotoY - py) * 0.1f * context.speedManager.GetSpeed();
		
		int dx = (int)(px - gotoX);
		int dy = (int)(py - gotoY);
		// A squared distance under 1000 means the coin is within about 31.6 units of the target.
		if (dx * dx + dy * dy < 1000)
		{
			(context as SK_Game).ingame.RefreshCash();
			context.gameEffectManager.DestroyGameEffect(this);
		}
	}
}
