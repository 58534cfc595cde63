/*
 * Shows the ship's current upgrade level as a frame of the ship icon and closes when ok is
 * pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class ShipUpgradeScreen : SK_Screen
{
	private SK_Game _context;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		this.ok.addEventListener(MouseEvent.MOUSE_DOWN, this.onOk);
		_context = (context as SK_Game);
		this.animation.playChildren = false;
		this.InitOkBtn(this.ok);
		// Refresh reads _context, so it must run after the cast above has assigned it.
		Refresh();
		DisplayObject bkg = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if (bkg != null)
			ResolutionManager.SetBackgroundScale(bkg);
	}

	private void onOk(MouseEvent e)
	{
		Close(true);
	}

	public override void Refresh()
	{
		base.Refresh();
		// The frame number is the level itself, so level 3 shows frame 3.
		this.shipIcon.gotoAndStop(_context.metaHero.ship.crntLevel);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_SHIPUPGRADE_SCREEN);
	}

	public virtual MovieClip ok
	{
		get
		{
			return this.panel.getChildByName("ok") as MovieClip;
		}
	}

	public virtual MovieClip shipIcon
	{
		get
		{
			return this.panel.getChildByName("shipIcon") as MovieClip;
		}
	}
}
