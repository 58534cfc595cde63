/*
 * Animates a story progress indicator. SetPrct stores the target fraction and restarts the shown
 * value from 0. Each Update raises the shown value, clamps it at the target, and moves the boat
 * and percentage text to match.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StoryProgressView : ObjectView
{
	private float _prct;

	private float _smoothPrct;

	public StoryProgressView(MovieClip visual) : base(visual)
	{
	}

	public virtual void SetPrct(double n)
	{
		_prct = (float)n;
		_smoothPrct = 0f;
	}

	public override void Update()
	{
		base.Update();
		// At 0.002 per Update, going from 0 to 1 takes 500 updates.
		_smoothPrct += 0.002f;
		if (!(_smoothPrct <= _prct))
		{
			_smoothPrct = _prct;
		}
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		// Fractions 0 to 1 map to boat x from -27 to 361.
		boat.x = _smoothPrct * 388f - 27f;
		progressTxt.text = RuntimeServices.op_Addition(Math.Floor(_smoothPrct * 100f), "%");
	}

	public virtual bool hasFinished => _smoothPrct == _prct;

	public virtual MovieClip boat => visual.getChildByName("boat") as MovieClip;

	public virtual TextField progressTxt => visual.getChildByName("progressTxt") as TextField;
}
