/*
 * Shows the hero's hit points as up to five life icons, or as an "x" count text when there are
 * more than five. Refresh reads the hero from SK_Game.instance and does nothing while there is
 * none.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LifeBarView : ObjectView
{
	public virtual TextField lifeTxt
	{
		get
		{
			return (visual.getChildByName("lifeTxt") as TextField);
		}
	}

	public virtual MovieClip life0
	{
		get
		{
			return (visual.getChildByName("life0") as MovieClip);
		}
	}

	public virtual MovieClip life1
	{
		get
		{
			return (visual.getChildByName("life1") as MovieClip);
		}
	}

	public virtual MovieClip life2
	{
		get
		{
			return (visual.getChildByName("life2") as MovieClip);
		}
	}

	public virtual MovieClip life3
	{
		get
		{
			return (visual.getChildByName("life3") as MovieClip);
		}
	}

	public virtual MovieClip life4
	{
		get
		{
			return (visual.getChildByName("life4") as MovieClip);
		}
	}

	public LifeBarView(MovieClip visual) : base(visual)
	{
	}

	public override void Refresh()
	{
		base.Refresh();
		if (SK_Game.instance.hero == null)
		{
			return;
		}
		int hp = (int)(SK_Game.instance.hero.hp);
		int i = 0;
		if (hp > 5)
		{
			// The loop starts at 1, so life0 keeps its current visibility beside the count text;
			// for example, hp 7 shows "x7".
			for (i = 1; i < 5; i++)
			{
				GetLife(i).visible = false;
			}
			lifeTxt.visible = true;
			lifeTxt.text = RuntimeServices.op_Addition("x", hp);
			return;
		}
		for (i = 0; i < 5; i++)
		{
			// Icon i shows when i < hp: hp 3 shows life0 to life2 and hides life3 and life4, and
			// hp 0 or below hides all five.
			GetLife(i).visible = (hp - 1 >= i);
		}
		lifeTxt.visible = false;
	}

	public virtual MovieClip GetLife(int i)
	{
		return (visual.getChildByName(RuntimeServices.op_Addition("life", i)) as MovieClip);
	}
}
