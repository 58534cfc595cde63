/*
 * Shows one ship upgrade: an icon frame for its level, a progress bar, the cost and a buy button.
 * SetMetaUpgrade must be called before Refresh, because Refresh reads the upgrade. onBuy only acts
 * on a successful purchase. It then awards a trophy, opens the ship upgrade screen, plays a sound
 * and adds 1 HP to the hero. Update drives the bar's easing animation.
 */
using System;
using UnityEngine;

[Serializable]
public class UpgradeShipView : ObjectView
{
	private MetaUpgrade _metaUpgrade;

	private ProgressBarView _progressBar;

	public UpgradeShipView(MovieClip visual) : base(visual)
	{
		buyBtn.addEventListener(MouseEvent.MOUSE_DOWN, onBuy);
		_progressBar = new ProgressBarView(lvlBar);
	}

	private void onBuy(MouseEvent @event)
	{
		if (metaHero.Buy(_metaUpgrade))
		{
			AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_11);
			ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_SHIPUPGRADE_SCREEN);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_UPGRADE_1);
			SK_Game.instance.hero.AddHp(1);
		}
	}

	public virtual void SetMetaUpgrade(MetaUpgrade m)
	{
		_metaUpgrade = m;
	}

	public override void Refresh()
	{
		base.Refresh();
		// Level 0 shows icon frame 1.
		shipIcon.gotoAndStop(_metaUpgrade.crntLevel + 1);
		// Each level fills a fifth of the bar, so level 3 targets 0.6 and level 5 fills it.
		_progressBar.SetPrct(_metaUpgrade.crntLevel * 0.2f);
		costTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_COST) + " : $" + Utils.PutVirgules(_metaUpgrade.xpToNext);
		// The button is put in its selected state when money is short and deselected when the
		// player can pay.
		if (metaHero.EnoughMoney(_metaUpgrade))
		{
			buyBtn.Deselect();
		}
		else
		{
			buyBtn.Select();
		}
		// When the upgrade is maxed, the MAXED text overwrites the cost set above and the button
		// is hidden.
		if (_metaUpgrade.isMaxed)
		{
			costTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_COST) + " : " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MAXED);
			buyBtn.visible = false;
			Utils.SetColor(shipIcon);
		}
	}

	public override void Update()
	{
		base.Update();
		_progressBar.Update();
	}

	public virtual MetaHeroProgress metaHero => SK_Game.instance.metaHero;

	public virtual MovieClip shipIcon => visual.getChildByName("shipIcon") as MovieClip;

	public virtual MovieClip lvlBar => visual.getChildByName("lvlBar") as MovieClip;

	public virtual ButtonSelect buyBtn => visual.getChildByName("buyBtn") as ButtonSelect;

	public virtual TextField costTxt => visual.getChildByName("costTxt") as TextField;
}
