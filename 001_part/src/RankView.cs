/*
 * Pays a score bonus into the player's rank experience a chunk at a time, animating the level bar,
 * coin clip and texts as it goes. The constructor loads the rank upgrade with the saved XP value
 * and snaps the bar to the current progress. After that, each Update pays at most one chunk. It
 * then waits while the coin clip replays or while a rank-up screen is open. When a payout raises
 * the level, LevelUp opens the rank-up screen. hasFinishedAnim reports when nothing is left to
 * pay.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RankView : ObjectView
{
	private ProgressBarView _progressView;

	private MetaUpgrade _progressUpgrade;

	private int _highscore;

	private int _bonus;

	private int _bonusGiven;

	private bool _hasToLevelUp;

	public RankView(MovieClip visual) : base(visual)
	{
		_progressView = new ProgressBarView(lvlBar);
		_hasToLevelUp = false;
		_progressUpgrade = new MetaUpgrade(MiscConstants.GetRankUpgrade());
		// Starting from the saved XP means the bar, level and rank texts show current progress
		// before any bonus is added.
		_progressUpgrade.upgradeValue = SK_GameProgress.getgameProgess().xp.upgradeValue;
		if (_progressUpgrade.isMaxed)
		{
			_progressView.SetPrct(1.0);
		}
		else
		{
			_progressView.SetPrct(_progressUpgrade.lvlProgressPrct);
		}
		// The bar is snapped before the speed is raised to 0.1, so it does not animate up from
		// zero on first display.
		_progressView.Refresh();
		_progressView.speed = 0.1f;
		// Parking the coin clip on its last frame lets the first Update pay out without waiting.
		coinAnim.gotoAndStop(coinAnim.totalFrames);
		scoreTxt.text = string.Empty;
		lvlProgressTxt.text = string.Empty;
		lvlProgressTxt.y += 10f;
		newHighScore.visible = false;
		lvlTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_LEVEL_0), " "), _progressUpgrade.crntLevel);
		rankTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.GetIdFromRank(_progressUpgrade.crntLevel));
		_highscore = SK_GameProgress.getgameProgess().highscore;
	}

	public virtual void SetBonus(int bonus)
	{
		_bonus = bonus;
	}

	private void LevelUp()
	{
		RankUpScreen rankUpScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_RANK_UP_SCREEN) as RankUpScreen;
		rankUpScreen.SetRank(_progressUpgrade.crntLevel);
		_hasToLevelUp = false;
		_progressView.SetPrct(1.0);
	}

	public override void Update()
	{
		base.Update();
		// The bar keeps easing even while the payout below is paused by an early return.
		_progressView.Update();
		if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_RANK_UP_SCREEN) > 0)
			return;
		// Each payout rewinds the coin clip to frame 1, so the next chunk waits until the clip has
		// played to its end again.
		if (coinAnim.currentFrame < coinAnim.totalFrames)
		{
			coinAnim.nextFrame();
			return;
		}
		if (_hasToLevelUp)
		{
			LevelUp();
			return;
		}
		// The first branch below whose condition holds sets the chunk size and the coin frame
		// shown. The checks run in the order CASH3, CASH2, CASH1.
		int cash3Count = (int)Math.Floor(_bonus / MiscConstants.CASH3_BONUS);
		int cash2Count = (int)Math.Floor(_bonus / MiscConstants.CASH2_BONUS);
		int cash1Count = (int)Math.Ceiling(_bonus / MiscConstants.CASH1_BONUS);
		int payout = 0;
		int coinFrame = 0;
		// Large bonuses drain by ten percent rounded up. For example, _bonus 205 pays 21, leaving
		// 184, and from then on the fixed-size branches take over.
		if (_bonus > 200)
		{
			payout = (int)Math.Ceiling(_bonus * 0.1f);
			coinFrame = 3;
		}
		else if (cash3Count > 0)
		{
			payout = (int)MiscConstants.CASH3_BONUS;
			coinFrame = 3;
		}
		else if (cash2Count > 0)
		{
			payout = (int)MiscConstants.CASH2_BONUS;
			coinFrame = 2;
		}
		else if (cash1Count > 0)
		{
			payout = (int)MiscConstants.CASH1_BONUS;
			coinFrame = 1;
		}
		else
		{
			// Setting the bonus to 0 is what makes hasFinishedAnim true.
			_bonus = 0;
			coinAnim.visible = false;
			coinAnim.stop();
		}
		if (_progressUpgrade.isMaxed)
		{
			// Once maxed, the whole remaining bonus is paid in this single step.
			payout = _bonus;
		}
		if (payout > 0)
		{
			int levelBefore = _progressUpgrade.crntLevel;
			_progressUpgrade.upgradeValue += payout;
			// A rank-up is detected by comparing the level before and after adding the payout. In
			// that case the bar is shown full.
			if (levelBefore < _progressUpgrade.crntLevel)
			{
				LevelUp();
				_progressView.SetPrct(1.0);
			}
			else if (!_progressUpgrade.isMaxed)
			{
				_progressView.SetPrct(_progressUpgrade.lvlProgressPrct);
			}
			else
			{
				_progressView.SetPrct(1.0);
			}
			_bonus -= payout;
			// _bonusGiven is the running total shown in the score text. The displayed highscore is
			// the larger of it and the saved highscore, but _highscore itself is not changed here.
			_bonusGiven += payout;
			_progressView.SmallFlash();
			scoreTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_SCORE_0), "$"), Utils.PutVirgules(_bonusGiven));
			allCoins.gotoAndStop(coinFrame);
			coinAnim.visible = (_bonus > 0);
			coinAnim.gotoAndStop(1);
			lvlProgressTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(_progressUpgrade.upgradeValue, " / "), _progressUpgrade.xpToNext);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_GET_MONEY);
			int shownHighscore = (int)Math.Max((float)_bonusGiven, (float)_highscore);
			if (_bonusGiven > _highscore)
			{
				newHighScore.visible = true;
			}
			highscoreTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_HIGHSCORES_0), ": $"), Utils.PutVirgules(shownHighscore));
		}
		// The level and rank texts are rewritten on every Update that gets this far, including
		// ones that paid nothing.
		if (_progressUpgrade.isMaxed)
		{
			lvlTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_LEVEL_0), " "), TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MAXED));
			lvlProgressTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MAXED);
		}
		else
		{
			lvlTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_AUTO_LEVEL_0), " "), _progressUpgrade.crntLevel);
		}
		rankTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.GetIdFromRank(_progressUpgrade.crntLevel));
	}

	public virtual MovieClip lvlBar => visual.getChildByName("lvlBar") as MovieClip;

	public virtual MovieClip coinAnim => visual.getChildByName("coinAnim") as MovieClip;

	public virtual MovieClip allCoins => coinAnim.getChildByName("allCoins") as MovieClip;

	public virtual TextField scoreTxt => visual.getChildByName("scoreTxt") as TextField;

	public virtual TextField lvlProgressTxt => visual.getChildByName("lvlProgressTxt") as TextField;

	public virtual MovieClip newHighScore => visual.getChildByName("newHighScore") as MovieClip;

	public virtual TextField highscoreTxt => visual.getChildByName("highscoreTxt") as TextField;

	public virtual TextField lvlTxt => visual.getChildByName("lvlTxt") as TextField;

	public virtual TextField rankTxt => visual.getChildByName("rankTxt") as TextField;

	public virtual bool hasFinishedAnim => _bonus <= 0;
}
