/*
 * Builds the title menu. Init wires the menu buttons, moves edge items for the stage width and
 * resolution offsets, starts the UI music and grants external achievements by count;
 * RemoveListeners detaches the handlers. Start closes the screen and launches the game from the
 * close callback. Options, achievements and credits open other screens, and erase asks for
 * confirmation before resetting all saved data.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TitleScreen : SK_Screen
{
	private SocialShareView _socialShareView;

	public virtual MovieClip startBtn
	{
		get
		{
			return (panel.getChildByName("startBtn") as MovieClip);
		}
	}

	public virtual MovieClip optionsBtn
	{
		get
		{
			return (panel.getChildByName("optionsBtn") as MovieClip);
		}
	}

	public virtual MovieClip eraseBtn
	{
		get
		{
			return (panel.getChildByName("eraseBtn") as MovieClip);
		}
	}

	public virtual MovieClip achievementsBtn
	{
		get
		{
			return (panel.getChildByName("achievementsBtn") as MovieClip);
		}
	}

	public virtual MovieClip hostThisGameBtn
	{
		get
		{
			return (panel.getChildByName("hostThisGameBtn") as MovieClip);
		}
	}

	public virtual MovieClip followTitle
	{
		get
		{
			return (panel.getChildByName("followTitle") as MovieClip);
		}
	}

	public virtual MovieClip moreGamesBtn
	{
		get
		{
			return (panel.getChildByName("moreGamesBtn") as MovieClip);
		}
	}

	public virtual MovieClip eldemexPromo
	{
		get
		{
			return (panel.getChildByName("eldemexPromo") as MovieClip);
		}
	}

	public virtual TextField auto999
	{
		get
		{
			return (panel.getChildByName("AUTO_999") as TextField);
		}
	}

	public virtual MovieClip creditsBtn
	{
		get
		{
			return (panel.getChildByName("creditsBtn") as MovieClip);
		}
	}

	public virtual MovieClip chineseTitleMc
	{
		get
		{
			return (panel.getChildByName("chineseTitleMc") as MovieClip);
		}
	}

	public virtual MovieClip giftizBtn
	{
		get
		{
			return (panel.getChildByName("giftizBtn") as MovieClip);
		}
	}

	public TitleScreen()
	{
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		// The social share view is built over followTitle, which is then hidden.
		_socialShareView = new SocialShareView(followTitle);
		followTitle.visible = false;
		AddViews(_socialShareView);
		startBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onStart));
		optionsBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onOptions));
		eraseBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onErase));
		achievementsBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onAchievement));
		creditsBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onCredits));
		moreGamesBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMoreGames));
		giftizBtn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onGiftiz));
		InitOkBtn(startBtn);
		InitOkBtn(moreGamesBtn);
		InitOkBtn(eraseBtn);
		InitOkBtn(achievementsBtn);
		InitOkBtn(creditsBtn);
		// Child clips of the title animation are not played.
		animation.playChildren = false;
		// When the premium API is connected, its bar is shown and then hidden again at once.
		if (ExternalAPIManager.getpremiumAPI().getconnected())
		{
			ExternalAPIManager.getpremiumAPI().ShowBar(null);
			ExternalAPIManager.getpremiumAPI().HideBar();
		}
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_UI, Jukebox.DEFAULT_FADE_FRAMES);
		// The thresholds are cumulative and are checked on every Init: with 12 bestowed
		// achievements, bestowAchievement is called for ACH_1 and ACH_2 each time the title is
		// shown.
		if (AchievementManager.getinstance().numBestowed >= 5)
		{
			ExternalAPIManager.getachievementAPI().bestowAchievement(MetaExternalItemEnum.ACH_1);
		}
		if (AchievementManager.getinstance().numBestowed >= 10)
		{
			ExternalAPIManager.getachievementAPI().bestowAchievement(MetaExternalItemEnum.ACH_2);
		}
		if (AchievementManager.getinstance().numBestowed >= 15)
		{
			ExternalAPIManager.getachievementAPI().bestowAchievement(MetaExternalItemEnum.ACH_3);
		}
		if (AchievementManager.getinstance().numBestowed >= 20)
		{
			ExternalAPIManager.getachievementAPI().bestowAchievement(MetaExternalItemEnum.ACH_4);
		}
		// On a 1024-wide stage these items move down 58, and the left-side ones also move 32 left,
		// before the resolution offsets below are added.
		if (Stage.STAGE_WIDTH == 1024)
		{
			eldemexPromo.x -= 32;
			eldemexPromo.y += 58;
			auto999.x -= 32;
			auto999.y += 58;
			moreGamesBtn.x -= 32;
			moreGamesBtn.y += 58;
			followTitle.y += 58;
			eraseBtn.y += 58;
			giftizBtn.y += 58;
		}
		eldemexPromo.x += ResolutionManager.GetXOffsetLeft();
		auto999.x += ResolutionManager.GetXOffsetLeft();
		moreGamesBtn.x += ResolutionManager.GetXOffsetLeft();
		followTitle.x += ResolutionManager.GetXOffsetLeft();
		// The erase button takes the right-edge offset; the other edge items take the left one.
		eraseBtn.x += ResolutionManager.GetXOffsetRight();
		giftizBtn.x += ResolutionManager.GetXOffsetLeft();
		DisplayObject backPaper = animation.getChildByClassName(SK_Screen.BACK_PAPER_CLASSNAME);
		if (backPaper != null)
		{
			ResolutionManager.SetBackgroundScale(backPaper);
			// The backPaper is doubled on top of the background scale that ResolutionManager sets.
			backPaper.scaleX *= 2;
			backPaper.scaleY *= 2;
		}
		chineseTitleMc.visible = false;
		if (!SK_VersionInfo.HasMoreGamesBtn())
		{
			eldemexPromo.visible = false;
			auto999.visible = false;
			moreGamesBtn.visible = false;
		}
		// Hidden first; any later visibility is left to GiftizController.RefreshBtn.
		giftizBtn.visible = false;
		GiftizController.RefreshBtn(giftizBtn);
		Refresh();
	}

	/// <summary>
	/// Detaches the seven MOUSE_DOWN handlers added in Init, after the base listeners are removed.
	/// </summary>
	public override void RemoveListeners()
	{
		base.RemoveListeners();
		startBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onStart));
		optionsBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onOptions));
		moreGamesBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onMoreGames));
		eraseBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onErase));
		achievementsBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onAchievement));
		giftizBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onGiftiz));
		creditsBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onCredits));
	}

	private void onGiftiz(MouseEvent @event)
	{
		GiftizController.BtnClicked();
	}

	private void onMoreGames(MouseEvent @event)
	{
	}

	private void onCredits(MouseEvent @event)
	{
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_CREDITS_SCREEN);
	}

	private void onStart(MouseEvent @event)
	{
		// The GameObject named "housead" is destroyed before leaving, as in onOptions and
		// onAchievement.
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("housead"));
		// LaunchGame is deferred to the Callback passed to Close instead of being called here.
		Close(true, new Callback(new js_action(this.onStartclose), this, null));
	}

	private void onStartclose()
	{
		(MainGame.instance as FF_Main).LaunchGame();
	}

	private void onOptions(MouseEvent @event)
	{
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("housead"));
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_OPTIONS_SCREEN);
	}

	private void onErase(MouseEvent @event)
	{
		FF_Main.ShowMsgBox(SK_TextFactory.ID_QUESTION_ERASE_ALL, new Callback(new js_action(this.onEraseYes), this, null));
	}

	/// <summary>
	/// Clears saved files, achievements and stats first, then selects progress 0 and calls
	/// SaveToExternalAPI, so the save happens after the reset; a flash screen and a sound follow.
	/// </summary>
	private void onEraseYes()
	{
		FileManager.getinstance().Clear();
		AchievementManager.getinstance().Clear();
		StatsStatic.getinstance().ResetToDefault();
		FileManager.getinstance().SelectGameProgress(FileManager.getinstance().GetGameProgress(0));
		FileManager.getinstance().SaveToExternalAPI();
		ScreenManager.getinstance().CreateFlashScreen(16777215, 36);
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_BIG_DIE_1);
	}

	private void onAchievement(MouseEvent @event)
	{
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("housead"));
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_ACHIEVEMENT_SCREEN);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_TITLE_SCREEN);
	}
}
