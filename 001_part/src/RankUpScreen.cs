/*
 * Shows the rank the player has reached, together with that rank's gold bonus, inside an
 * animation. Idle parks rankAnim on frame 2 and shows it. Each ShowIdle call then advances one
 * frame, and frame 20 plays a sound and a screen flash. SetRank stores the rank and calls Refresh,
 * which builds both texts from it.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class RankUpScreen : SK_Screen
{
	/// <summary>
	/// Stays 1 until SetRank is called.
	/// </summary>
	private int _rank;

	public RankUpScreen()
	{
		_rank = 1;
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		// Kept hidden until Idle shows it.
		this.rankAnim.visible = false;
		this.animation.playChildren = false;
		this.ok.addEventListener(MouseEvent.MOUSE_DOWN, this.onOk);
		this.BlockMouseInput();
		DisplayObject bkg = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if (bkg != null)
			ResolutionManager.SetBackgroundScale(bkg);
	}

	private void onOk(MouseEvent e)
	{
		Close(true);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_RANKUP_SCREEN);
	}

	public override void Idle()
	{
		base.Idle();
		rankAnim.gotoAndStop(2);
		rankAnim.visible = (true);
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		rankAnim.nextFrame();
		// If ShowIdle starts from frame 2 set by Idle, frame 20 is reached on the 18th call, so
		// the sound and flash fire once as the frame passes 20.
		if ((rankAnim.currentFrame == 20))
		{
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_BIG_DIE_1);
			ScreenManager.getinstance().CreateFlashScreen(16777215, 5);
		}
	}

	public virtual void SetRank(int rank)
	{
		_rank = rank;
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		rankTxt.text = (TextFactory.getinstance().GetMsg(SK_TextFactory.GetIdFromRank(_rank)));
		string bonusText = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_RANK_BONUS);
		// Both the rank name and the bonus come from the same _rank.
		int gold = MiscConstants.GetRankUpgradeBonusAt(_rank);
		// The text is split on "[x]" and joined with the gold amount, so every placeholder becomes
		// the number: with 500 gold, "Bonus [x]" becomes "Bonus 500". op_Addition with an empty
		// string turns the integer into a string.
		bonusText = FlashUtils.mySplit(bonusText, "[x]").join(Boo.Lang.Runtime.RuntimeServices.op_Addition(gold, string.Empty));
		startingGoldTxt.text = bonusText;
	}

	public virtual MovieClip ok
	{
		get
		{
			return this.panel.getChildByName("ok") as MovieClip;
		}
	}

	public virtual MovieClip rankAnim
	{
		get
		{
			return this.panel.getChildByName("rankAnim") as MovieClip;
		}
	}

	/// <summary>
	/// rankTxt and startingGoldTxt sit inside this clip, which sits inside rankAnim.
	/// </summary>
	public virtual MovieClip rankeAnimMc
	{
		get
		{
			return this.rankAnim.getChildByName("rankeAnimMc") as MovieClip;
		}
	}

	public virtual TextField rankTxt
	{
		get
		{
			return this.rankeAnimMc.getChildByName("rankTxt") as TextField;
		}
	}

	public virtual TextField startingGoldTxt
	{
		get
		{
			return this.rankeAnimMc.getChildByName("startingGoldTxt") as TextField;
		}
	}

	protected override int idleFrame
	{
		get
		{
			return 25;
		}
	}
}
