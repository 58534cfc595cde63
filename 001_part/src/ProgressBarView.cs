/*
 * Drives a bar clip toward a target fraction. SetPrct stores the target and Refresh snaps the
 * child "bar" clip's horizontal scale to it. Each Update eases the scale toward the target and
 * keeps "barEdge" at the bar's right edge. Update also slides the whole clip one unit per call: up
 * to its starting y while show is true, and down to 200 below that start otherwise.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ProgressBarView : ObjectView
{
	private float _goto;

	private float _flash;

	private bool _show;

	private int _yStart;

	private float _speed;

	public ProgressBarView(MovieClip visual) : base(visual)
	{
		_show = true;
		_speed = 0.05f;
		_show = true;
		// The starting y is the reference for the show and hide slide in Update.
		_yStart = (int)visual.y;
	}

	public virtual void SetPrct(double n)
	{
		_goto = (float)n;
	}

	public virtual void Flash()
	{
		_flash = 1f;
	}

	public virtual void SmallFlash()
	{
		_flash = 0.5f;
	}

	public override void Refresh()
	{
		base.Refresh();
		bar.scaleX = _goto;
		barEdge.x = bar.x + bar.width - 1f;
	}

	public override void Update()
	{
		base.Update();
		// Each call closes a fixed fraction of the remaining gap. With speed 0.05, scale 0 and
		// target 1, the scale becomes 0.05, then 0.0975.
		bar.scaleX += (_goto - bar.scaleX) * _speed;
		barEdge.x = bar.x + bar.width - 1f;
		if (!(_flash <= 0f))
		{
			_flash -= 0.1f;
		}
		if (_show == true)
		{
			if (!(visual.y <= (float)_yStart))
			{
				visual.y -= 1f;
			}
		}
		else if (!(visual.y >= (float)(_yStart + 200)))
		{
			visual.y += 1f;
		}
	}

	public virtual MovieClip bar => visual.getChildByName("bar") as MovieClip;

	public virtual MovieClip barEdge => visual.getChildByName("barEdge") as MovieClip;

	public virtual bool show
	{
		get => _show;
		set => _show = value;
	}

	public virtual float speed
	{
		get => _speed;
		set => _speed = value;
	}
}
