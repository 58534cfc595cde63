/*
 * Shows one upgrade as a level-stepped bar frame, a cost line and a buy button. SetMetaUpgrade
 * must come before Refresh, because Refresh reads the upgrade. onBuy passes the upgrade to
 * metaHero.Buy and does nothing with its result.
 */
using System;
using UnityEngine;

[Serializable]
public class UpgradeView : ObjectView
{
	private MetaUpgrade _metaUpgrade;

	public UpgradeView(MovieClip visual) : base(visual)
	{
		buyBtn.addEventListener(MouseEvent.MOUSE_DOWN, onBuy);
	}

	private void onBuy(MouseEvent @event)
	{
		metaHero.Buy(_metaUpgrade);
	}

	public virtual void SetMetaUpgrade(MetaUpgrade m)
	{
		_metaUpgrade = m;
	}

	public override void Refresh()
	{
		base.Refresh();
		// Level 0 shows bar frame 1.
		upgradeBar.gotoAndStop(_metaUpgrade.crntLevel + 1);
		costTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_COST) + " : " + Utils.PutVirgules(_metaUpgrade.xpToNext);
		// The button is selected when the player cannot pay and deselected when they can.
		if (metaHero.EnoughMoney(_metaUpgrade))
		{
			buyBtn.Deselect();
		}
		else
		{
			buyBtn.Select();
		}
		// When maxed, the cost text is replaced with the MAXED text and the button is hidden.
		if (_metaUpgrade.isMaxed)
		{
			costTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_COST) + " : " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MAXED);
			buyBtn.visible = false;
		}
	}

	public virtual MetaHeroProgress metaHero => SK_Game.instance.metaHero;

	public virtual MovieClip upgradeBar => visual.getChildByName("upgradeBar") as MovieClip;

	public virtual ButtonSelect buyBtn => visual.getChildByName("buyBtn") as ButtonSelect;

	public virtual TextField costTxt => visual.getChildByName("costTxt") as TextField;
}
