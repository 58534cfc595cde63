/*
 * Counts medal and rank bonuses into the player's gold total on screen. The constructor records
 * the current level. The first unpaused Update sums the gold of new medals and the rank bonus of
 * each level above that recorded level. It then subtracts these sums from the saved total to get
 * the starting figure. The medal bonus is counted in first, then the level bonus. Each begins with
 * a 60-update hold. After that, ten percent, or at least 1, moves on every other Update.
 * hasFinished turns true once both bonuses reach zero.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TotalGoldAnimView : ObjectView
{
	private bool _hasNew;

	private bool _hasStarted;

	private bool _hasStartedAch;

	private bool _hasStartedLvl;

	private int _achBonus;

	private int _levelBonus;

	private int _total;

	private int _lvl;

	private int _pause;

	public TotalGoldAnimView(MovieClip visual) : base(visual)
	{
		// _lvl captures the level at construction, so the level bonus loop counts every level
		// reached after that point.
		_total = SK_GameProgress.getgameProgess().goldTotal;
		_lvl = SK_GameProgress.getgameProgess().xp.crntLevel;
		AUTO_5.visible = false;
		bonusTxt.text = string.Empty;
		goldTotalTxt.text = string.Empty;
	}

	public virtual bool hasFinished
	{
		// The result is false before the first unpaused Update, even when there are no bonuses to
		// add.
		get
		{
			bool finished = _hasStarted;
			if (finished)
			{
				finished = (_achBonus == 0);
			}
			if (finished)
			{
				finished = (_levelBonus == 0);
			}
			return finished;
		}
	}

	public override void Update()
	{
		base.Update();
		// The bonus clip advances even while paused, so its animation keeps playing during the
		// holds.
		if (bonusAnim.currentFrame < bonusAnim.totalFrames)
		{
			bonusAnim.nextFrame();
		}
		if (_pause > 0)
		{
			_pause--;
			return;
		}
		if (!_hasStarted)
		{
			_hasStarted = true;
			for (int i = 0; i < AchievementManager.getnewMedals().length; i++)
			{
				_achBonus += (AchievementManager.getnewMedals()[i] as MetaTrophy).numGold;
			}
			for (int i = _lvl + 1; i <= SK_GameProgress.getgameProgess().xp.crntLevel; i++)
			{
				_levelBonus += MiscConstants.GetRankUpgradeBonusAt(i);
			}
			// For example, with a saved total of 1000, 50 medal gold and 30 rank gold, the display
			// starts at 920 and counts up to 1000.
			_total = SK_GameProgress.getgameProgess().goldTotal - (_achBonus + _levelBonus);
			_pause = 15;
			goldTotalTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(_total));
			AUTO_5.visible = true;
			return;
		}
		int step = 0;
		if (_achBonus > 0)
		{
			bonusTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MEDAL_BONUS), " : "), _achBonus);
			goldTotalTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(_total));
			if (!_hasStartedAch)
			{
				_hasStartedAch = true;
				_pause = 60;
				bonusAnim.gotoAndStop(2);
				return;
			}
			// The step never exceeds the remaining bonus, so the bonus stops at exactly zero and
			// _total ends at the saved total. For example, 50 moves 5, then 45 moves 4.
			step = (int)Math.Max(1f, _achBonus * 0.1f);
			// A pause of 1 makes the next Update only decrement and return, so steps land on every
			// other Update.
			_pause = 1;
			_achBonus -= step;
			_total += step;
			if (_achBonus <= 0)
			{
				// A 30-update hold follows the medal count before the level bonus starts. No such
				// hold follows the level bonus.
				_pause = 30;
				bonusTxt.text = string.Empty;
				goldTotalTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(_total));
			}
		}
		else if (_levelBonus > 0)
		{
			bonusTxt.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_RANK_BONUS), " : "), _levelBonus);
			goldTotalTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(_total));
			if (!_hasStartedLvl)
			{
				_hasStartedLvl = true;
				_pause = 60;
				bonusAnim.gotoAndStop(2);
				return;
			}
			step = (int)Math.Max(1f, _levelBonus * 0.1f);
			_pause = 1;
			_levelBonus -= step;
			_total += step;
			if (_levelBonus <= 0)
			{
				bonusTxt.text = string.Empty;
				goldTotalTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(_total));
			}
		}
		else
		{
			bonusTxt.text = string.Empty;
			goldTotalTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(_total));
		}
	}

	public virtual MovieClip bonusAnim => visual.getChildByName("bonusAnim") as MovieClip;

	public virtual MovieClip bonusMc => bonusAnim.getChildByName("bonusMc") as MovieClip;

	public virtual TextField bonusTxt => bonusMc.getChildByName("bonusTxt") as TextField;

	public virtual TextField goldTotalTxt => visual.getChildByName("goldTotalTxt") as TextField;

	public virtual TextField AUTO_5 => visual.getChildByName("AUTO_5") as TextField;
}
