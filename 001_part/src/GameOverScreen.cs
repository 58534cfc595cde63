/*
 * Game-over screen that records the finished run and then plays its result views in order. Init
 * adds the run's gold to the highscore and xp totals, counts the game toward played-games
 * trophies, submits a new best score, saves, and hides options this version lacks. ShowIdle then
 * drives the rank view, then story progress once no rank-up screen is active, then one
 * interstitial, then the total gold view. Menu and retry also show the interstitial first if it
 * has not appeared, so that press does only that.
 */
using System;
using StrangeIoC.scripts.eventBus;
using UnityEngine;

[Serializable]
public class GameOverScreen : SK_Screen
{
	private SK_Game _context;
	private StoryProgressView _storyProgress;
	private RankView _rankView;
	private TotalGoldAnimView _totalGold;
	private bool _cachesCleared;
	private bool _hasShownInterstitial;

	public override void Init (MetaObject metaObject, Game context)
	{
		UnityEngine.Object.Instantiate (Resources.Load ("showads"));
		base.Init(metaObject, context);
		_context = context as SK_Game;
		// This flag allows one interstitial per game over; Init sets it true later when the
		// version has no ads, which turns the interstitial off.
		_hasShownInterstitial = false;
		_storyProgress = new StoryProgressView(progressMc);
		MetaHeroProgress heroProgress = _context.metaHero;
		_rankView = new RankView(panel);
		_totalGold = new TotalGoldAnimView(panel);
		_rankView.SetBonus(heroProgress.goldGained);
		_storyProgress.SetPrct((context.levelEventManager.GetCurrentLevelEvent()as LevelEvent1).getStoryProgress);
		// The story bar starts hidden and transparent; ShowIdle makes it visible only after the
		// rank animation has finished.
		_storyProgress.visual.visible = false;
		_storyProgress.visual.alpha = 0;
		AddViews(_storyProgress);
		menuBtn.addEventListener(MouseEvent.MOUSE_DOWN, onMenu);
		retryBtn.addEventListener(MouseEvent.MOUSE_DOWN, onRetry);
		highscoreBtn.addEventListener(MouseEvent.MOUSE_DOWN, onHighscore);
		storeBtn.addEventListener(MouseEvent.MOUSE_DOWN, onStore);
		reviewBtn.addEventListener(MouseEvent.MOUSE_DOWN, onReview);
		// SetHighscore receives the gold gained here and, further down, the score when it beats
		// the stored highscore.
		SK_GameProgress.getgameProgess().SetHighscore(_context.metaHero.goldGained);
		// Gold gained accumulates into xp.upgradeValue across games; the mission-complete call
		// runs at every game over once the total is at least 80.
		SK_GameProgress.getgameProgess().xp.upgradeValue = SK_GameProgress.getgameProgess().xp.upgradeValue + _context.metaHero.goldGained;
		if (SK_GameProgress.getgameProgess().xp.upgradeValue >= 80) GiftizController.MissionComplete();
		// Each game over adds one before the trophy checks, so the 3rd, 5th, 8th and 10th games
		// reach TROPHY_16 to TROPHY_19; later games meet all four thresholds again.
		StatsStatic.getinstance().AddValue(StatsStatic.ID_GAME_PLAYED, 1);
		if (StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_PLAYED) >= 3) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_16);
		if (StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_PLAYED) >= 5) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_17);
		if (StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_PLAYED) >= 8) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_18);
		if (StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_PLAYED) >= 10) AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_19);
		InitOkBtn(menuBtn);
		InitOkBtn(retryBtn);
		// Only a score above the stored highscore is saved and sent to the highscore board.
		if (SK_GameProgress.getgameProgess().highscore < _context.metaHero.score)
		{
			SK_GameProgress.getgameProgess().SetHighscore(_context.metaHero.score);
			ExternalAPIManager.getscoreAPI().SendScore(_context.metaHero.score, null, MetaExternalItemEnum.HIGHSCORE_BOARD);
		}
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_UI, Jukebox.DEFAULT_FADE_FRAMES);
		FileManager.getinstance().SaveToExternalAPI();
		_cachesCleared = false;
		coinAnim.visible = false;
		animation.playChildren = false;
		DisplayObject back = panel.getChildByClassName(SK_Screen.BACK_PAPER_CLASSNAME);
		if ((object) back != null)
		{
			ResolutionManager.SetBackgroundScale(back);
			back.scaleX = back.scaleX * 2;
			back.scaleY = back.scaleY * 2;
		}
		// Review and highscore buttons are hidden in every build; the store button is hidden only
		// without MTX.
		reviewBtn.visible = false;
		highscoreBtn.visible = false;
		if (!SK_VersionInfo.HasMTX()) storeBtn.visible = false;
		if (!SK_VersionInfo.HasAds()) _hasShownInterstitial = true;
		Refresh();
	}

	public override void ShowIdle (MainGame context)
	{
		base.ShowIdle(context);
		// While the game still reports isInit it is scheduled for destruction after the update;
		// after that, ClearAllCaches runs whenever _cachesCleared is false.
		if (context.game.isInit) context.game.DestroyAfterUpdate();
		 else if (!_cachesCleared) MainGame.instance.ClearAllCaches();
		if (!_rankView.hasFinishedAnim)
		{
			_rankView.Update();
		}
		 else 
		{
			// While a rank-up screen is active the sequence waits here, before the story bar is
			// shown.
			if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_RANK_UP_SCREEN) > 0) return;
			_storyProgress.visual.visible = true;
			if (!_storyProgress.hasFinished)
			{
				_storyProgress.Update();
			}
			 else 
			{
				// The interstitial falls between story progress finishing and the total gold
				// animation.
				if (!_hasShownInterstitial)
				{
					FF_Main.ShowInterstitial();
					_hasShownInterstitial = true;
				}
				if (!_totalGold.hasFinished) _totalGold.Update();
			}

		}

	}

	private void onReview (MouseEvent @event)
	{
		ScreenManager.getinstance().CreateFlashScreen(16777215, 5);
		Utils.navigateToURLAndRecord(SK_VersionInfo.URL_REVIEW);
		Refresh();
	}

	public virtual void onMenu (MouseEvent @event)
	{
		// If the interstitial has not been shown, this press shows it and does nothing else; the
		// title screen opens on a later press.
		if (!_hasShownInterstitial)
		{
			FF_Main.ShowInterstitial();
			_hasShownInterstitial = true;
		}
		 else 
		CloseToScreen(SK_ScreenFactory.ID_TITLE_SCREEN);
	}

	private void onRetry (MouseEvent @event)
	{
		// Same gate as onMenu; once passed, the close callback onRetryClosed launches a new game.
		if (!_hasShownInterstitial)
		{
			FF_Main.ShowInterstitial();
			_hasShownInterstitial = true;
		}
		 else 
		Close(true, new Callback(onRetryClosed, this));
	}

	private void onRetryClosed ()
	{
		(MainGame.instance as FF_Main).LaunchGame();
	}

	private void onStore (MouseEvent @event)
	{
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_STORE_SCREEN);
	}

	private void onHighscore (MouseEvent @event)
	{
		ExternalAPIManager.getscoreAPI().ShowHighscore(MetaExternalItemEnum.HIGHSCORE_BOARD);
	}

	public override void Refresh ()
	{
		base.Refresh();
		// Each refresh writes the highscore formatted by PutVirgules and hides the social submit
		// button, review promo and network icon.
		highscoreTxt.text = Utils.PutVirgules(SK_GameProgress.getgameProgess().highscore);
		submitfacebookBtn.visible = false;
		reviewPromo.visible = false;
		networkIcon.visible = false;
	}

	public override FlashAnimation CreateVisual ()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_GAMEOVER_SCREEN);
	}

	public virtual MovieClip menuBtn {
		get {
			return panel.getChildByName("menuBtn")as MovieClip;
		}
	}

	public virtual MovieClip retryBtn {
		get {
			return panel.getChildByName("retryBtn")as MovieClip;
		}
	}

	public virtual MovieClip reviewBtn {
		get {
			return panel.getChildByName("reviewBtn")as MovieClip;
		}
	}

	public virtual TextField scoreTxt {
		get {
			return panel.getChildByName("scoreTxt")as TextField;
		}
	}

	public virtual TextField highscoreTxt {
		get {
			return panel.getChildByName("highscoreTxt")as TextField;
		}
	}

	public virtual TextField goldAchTxt {
		get {
			return panel.getChildByName("goldAchTxt")as TextField;
		}
	}

	public virtual TextField goldGameTxt {
		get {
			return panel.getChildByName("goldGameTxt")as TextField;
		}
	}

	public virtual TextField goldPurchasedTxt {
		get {
			return panel.getChildByName("goldPurchasedTxt")as TextField;
		}
	}

	public virtual TextField goldTotalTxt {
		get {
			return panel.getChildByName("goldTotalTxt")as TextField;
		}
	}

	public virtual MovieClip coinAnim {
		get {
			return panel.getChildByName("coinAnim")as MovieClip;
		}
	}

	public virtual MovieClip submitfacebookBtn {
		get {
			return panel.getChildByName("submitfacebookBtn")as MovieClip;
		}
	}

	public virtual MovieClip highscoreBtn {
		get {
			return panel.getChildByName("highscoreBtn")as MovieClip;
		}
	}

	public virtual MovieClip progressMc {
		get {
			return panel.getChildByName("progressMc")as MovieClip;
		}
	}

	public virtual MovieClip storeBtn {
		get {
			return panel.getChildByName("storeBtn")as MovieClip;
		}
	}

	public virtual MovieClip reviewPromo {
		get {
			return panel.getChildByName("reviewPromo")as MovieClip;
		}
	}

	public virtual MovieClip networkIcon {
		get {
			return panel.getChildByName("networkIcon")as MovieClip;
		}
	}

	protected override int idleFrame {
		get {
			return 30;
		}
	}

}
