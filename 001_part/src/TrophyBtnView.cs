/*
 * Shows one trophy button. It is hidden when it has no trophy; otherwise achUnlockMc shows frame 1
 * if the trophy is bestowed and frame 2 if not.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class TrophyBtnView : ObjectView
{
	private MetaTrophy _metaTrophy;
	
	public TrophyBtnView(MovieClip visual) : base(visual)
	{
	}
	
	public virtual void SetMetaTrophy(MetaTrophy metaTrophy)
	{
		_metaTrophy = metaTrophy;
	}
	
	public override void Refresh()
	{
		base.Refresh();
		
		if (_metaTrophy == null || _metaTrophy == MetaTrophyEnum.NULL_TROPHY)
			this.visual.visible = false;
		else
		{
			this.visual.visible = true;
			
			achUnlockMc.gotoAndStop(AchievementManager.getinstance().IsBestowed(_metaTrophy) ? 1 : 2);
		}
	}

	/// <summary>
	/// Returns the visual cast to Button, for TrophySelectorView's Destroy to remove the click
	/// listener from.
	/// </summary>
	public virtual Button buttonVisual { get { return visual as Button; } }

	public virtual MovieClip achUnlockMc { 
		get {
			return visual.getChildByName("achUnlockMc") as MovieClip;
		}
	}
	
	public virtual  MetaTrophy metaTrophy { get { return this._metaTrophy; } }

	
}
