/*
 * Heads-up display during play: it wraps on-screen clips in views for time, hit points, boss
 * health and a treasure counter, and places clips using ResolutionManager edge offsets plus fixed
 * shifts. The Refresh methods pull values from the SK_Game context, and Update advances the time,
 * treasure and boss views each frame. Show and Hide only toggle visibility.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class IngameScreen : FlashScreen
{
	private ProgressBarView _timeView;
	private LifeBarView _hpView;
	private ProgressBarView _bossView;
	private SK_Game _context;
	private TreasureXView _treasureView;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_context = context as SK_Game;
		state = FlashScreen.STATE_IDLE;
		// Each shift adds to the current position; for example the boss bar ends at its authored y
		// plus the bottom offset plus 128.
		bossBar.y = bossBar.y + ResolutionManager.GetYOffsetDown();
		bossBar.y = bossBar.y + 128;
		_timeView = new ProgressBarView(timeBar);
		_hpView = new LifeBarView(hpBar);
		_bossView = new ProgressBarView(bossBar);
		// The boss bar starts hidden; RefreshBossBar shows it only while a boss has hpPrct above
		// zero.
		_bossView.show = false;
		_treasureView = new TreasureXView(treasureX);
		newStock.visible = false;
		// The treasure view is not passed to AddViews; Update and Init call it directly.
		AddViews(_timeView);
		AddViews(_hpView);
		AddViews(_bossView);
		_bossView.Refresh();
		_treasureView.Refresh();
		timeBar.x = timeBar.x + ResolutionManager.GetXOffsetRight();
		AUTO_0.x = AUTO_0.x + ResolutionManager.GetXOffsetRight();
		hpBar.x = hpBar.x + ResolutionManager.GetXOffsetLeft();
		timeBar.y = timeBar.y + ResolutionManager.GetYOffsetUp();
		AUTO_0.y = AUTO_0.y + ResolutionManager.GetYOffsetUp();
		hpBar.y = hpBar.y + ResolutionManager.GetYOffsetUp();
		cashTxt.x = cashTxt.x + 32f;
		timeBar.x = timeBar.x + 32f;
		AUTO_0.x = AUTO_0.x + 32f;
		bossBar.x = bossBar.x + 32f;
		shopBtn.x = shopBtn.x + 64;
		shopBtn.y = shopBtn.y + 128;
		shopBtn.x = shopBtn.x + ResolutionManager.GetXOffsetRight();
		shopBtn.y = shopBtn.y + ResolutionManager.GetYOffsetDown();
		newStock.x = newStock.x + ResolutionManager.GetXOffsetRight();
		newStock.y = newStock.y + ResolutionManager.GetYOffsetDown();
		newStock.x = newStock.x + 64;
		newStock.y = newStock.y + 128;
		// The listener is a lambda, so it cannot be removed later by reference.
		shopBtn.addEventListener(MouseEvent.MOUSE_DOWN, (e)=>{
			onClickShop(e);
		}
		);
	}

	private void onClickShop (FlashEvent e)
	{
		SK_Game.instance.Shop();
	}

	public virtual void RefreshXp ()
	{
	}

	public virtual void RefreshHp ()
	{
		// Skipped when the context or its hero is null, so it can be called before a hero exists.
		if (_context == null || _context.hero == null) return;
		_hpView.Refresh();
	}

	public virtual void RefreshCash ()
	{
		// The label is the localized cash text, a dollar sign and the gold cast to int and
		// formatted by PutVirgules, or 0 when there is no metaHero.
		if (_context.metaHero == null) cashTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_CASH) + "$" + "0";
		 else cashTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_CASH) + "$" + Utils.PutVirgules((int) _context.metaHero.gold);
	}

	public virtual void RefreshTime ()
	{
		LevelEvent1 levelEvent = _context.levelEventManager.GetCurrentLevelEvent()as LevelEvent1;
		// Once the boss is ready to spawn the bar is held full; before that it follows
		// lvlProgressPrct.
		if (levelEvent.readyToCreateBoss) _timeView.SetPrct(1);
		 else _timeView.SetPrct(levelEvent.metaBossSpawn.lvlProgressPrct);
		_timeView.Flash();
	}

	public virtual void RefreshBossBar (Boss boss)
	{
		// A null boss, or one with hpPrct of 0 or below, hides the bar; a live boss shows it with
		// its percentage.
		if (boss == null) _bossView.show = false;
		 else 
		{
			if (!(boss.hpPrct > 0)) _bossView.show = false;
			 else _bossView.show = true;
			_bossView.SetPrct(boss.hpPrct);
			_bossView.Flash();
		}

	}

	public override void Update (MainGame context)
	{
		base.Update(context);
		_timeView.Update();
		_treasureView.Update();
		_bossView.Update();
	}

	public override void Refresh ()
	{
		base.Refresh();
		// The newStock marker follows AchievementManager's new-item flag on each refresh.
		newStock.visible = AchievementManager.gethasNew();
		RefreshCash();
		RefreshHp();
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.instance.CreateAnimation(SK_AnimationFactory.ID_INGAME_SCREEN);
	}

	public override void Show ()
	{
		// Show and Hide skip the base versions and only toggle visibility, refreshing HP on show.
		visual.visible = true;
		RefreshHp();
		RefreshXp();
	}

	public override void Hide ()
	{
		visual.visible = false;
	}

	public override void ShowIdle (MainGame context)
	{
		base.ShowIdle(context);
	}

	public virtual MovieClip hpBar {
		get {
			return visual.getChildByName("lifeBar")as MovieClip;
		}
	}

	public virtual TextField cashTxt {
		get {
			return visual.getChildByName("cashTxt")as TextField;
		}
	}

	public virtual MovieClip timeBar {
		get {
			return visual.getChildByName("timeBar")as MovieClip;
		}
	}

	public virtual MovieClip treasureX {
		get {
			return visual.getChildByName("treasureX")as MovieClip;
		}
	}

	public virtual MovieClip bossBar {
		get {
			return visual.getChildByName("bossBar")as MovieClip;
		}
	}

	public virtual MovieClip newStock {
		get {
			return visual.getChildByName("newStock")as MovieClip;
		}
	}

	public virtual MovieClip shopBtn {
		get {
			return visual.getChildByName("shopBtn")as MovieClip;
		}
	}

	public virtual TextField AUTO_0 {
		get {
			return visual.getChildByName("AUTO_0")as TextField;
		}
	}

	public virtual TreasureXView treasureView {
		get {
			return _treasureView;
		}
	}

}
