/*
 * Shows an on-screen marker for a treasure that the camera cannot see. SetTreasure places the
 * marker at once. Each Update fades it out by 0.1 while there is no treasure or the treasure is in
 * view. Otherwise it fades the marker in, eases it 10% toward gotoX and gotoY, and turns backX
 * toward the treasure. The marker is hidden whenever its alpha is at or below 0.
 */
using System;
using UnityEngine;

[Serializable]
public class TreasureXView : ObjectView
{
	private EnemyTreasure _treasure;

	public TreasureXView(MovieClip visual) : base(visual)
	{
	}

	public virtual void SetTreasure(EnemyTreasure t)
	{
		_treasure = t;
		visual.x = (float)gotoX;
		visual.y = (float)gotoY;
	}

	public override void Refresh()
	{
		base.Refresh();
	}

	public override void Update()
	{
		base.Update();
		// The null test runs first, so the branch that reads _treasure only runs with a treasure
		// set.
		if (_treasure == null || SK_Game.instance.camera.IsInFieldOfView(_treasure))
		{
			if (!(visual.alpha <= 0f))
			{
				visual.alpha -= 0.1f;
			}
		}
		else
		{
			if (!(visual.alpha >= 1f))
			{
				visual.alpha += 0.1f;
			}
			visual.x += (gotoX - visual.x) * 0.1f;
			visual.y += (gotoY - visual.y) * 0.1f;
			// Adding the camera borders moves the marker's screen position into action-layer
			// coordinates, the same space as the treasure's px and py. The rotation then compares
			// like with like.
			int xLeftBorder = (int)(camera.GetXLeftBorder(SK_Game.instance.actionLayer) + visual.x);
			int yUpBorder = (int)(camera.GetYUpBorder(SK_Game.instance.actionLayer) + visual.y);
			backX.rotation = EquationVecto.GetRotation(_treasure.px, xLeftBorder, _treasure.py, yUpBorder) + 180f;
		}
		visual.visible = (visual.alpha > 0f);
	}

	public virtual MovieClip treasureX => visual.getChildByName("treasureX") as MovieClip;

	public virtual GameCamera camera => SK_Game.instance.camera;

	public virtual MovieClip backX => visual.getChildByName("backX") as MovieClip;

	public virtual int gotoX
	{
		get
		{
			int result;
			if (_treasure == null)
			{
				// With no treasure, both coordinates are -1.
				result = -1;
			}
			else
			{
				// An offset of zero from the camera gives 0.5, the middle of the frame. An offset
				// of half the game width gives 1. The screen position is then clamped to 50..974.
				float viewPrct = (_treasure.px - camera.GetX()) / ((float)SK_Game.instance.metaGame.width * 0.5f) + 0.5f;
				int frameWidth = ResolutionManager.RES_X + ResolutionManager.GetXOffsetRight();
				result = (int)Math.Max(50f, Math.Min(viewPrct * (float)frameWidth, 974f));
			}
			return result;
		}
	}

	public virtual int gotoY
	{
		get
		{
			int result;
			if (_treasure == null)
			{
				result = -1;
			}
			else
			{
				// The y axis works the same way, with a clamp of 100..668.
				float viewPrct = (_treasure.py - camera.GetY()) / ((float)SK_Game.instance.metaGame.height * 0.5f) + 0.5f;
				int frameHeight = ResolutionManager.RES_Y + ResolutionManager.GetYOffsetDown();
				result = (int)Math.Max(100f, Math.Min(viewPrct * (float)frameHeight, 668f));
			}
			return result;
		}
	}
}
