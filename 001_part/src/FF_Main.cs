/*
 * Boots a Unity game built on a MovieClip display list and runs its frames and boat visuals.
 * FF_Main builds the managers and the SK_Game instance, shows the intro or title screen, and
 * spawns an on-screen joystick. It also routes purchase results and the Escape key to whichever
 * screens are open. SK_Game converts frame time into a speed factor, counts played seconds toward
 * trophies, and opens the shop, options and game-over screens while guarding against opening any
 * of them twice. AnimationView holds one animation child at a time through AnimationManager, and
 * BoatView builds on it to tilt a boat from the actor's horizontal speed, drop trail marks and
 * keep a water effect on the actor. SK_Game.instance is set in SK_Game's constructor and read by
 * both views, so the game must exist before any view is created or updated.
 */
using System;
using UnityEngine;

[Serializable]
public class FF_Main : MainGame
{
    /// <summary>
    /// Set once in Init from the "LeftJoystick" resource and left inactive there, so both fields
    /// stay null until Init has run; SK_Game.Destroy deactivates the object again.
    /// </summary>
    public static GameObject joyStickObj;
    public static Joystick joyStick;
    /// <summary>
    /// Container that holds every screen; it is handed to ScreenManager, and the game is later
    /// inserted at child index 0 so it draws beneath this container.
    /// </summary>
    MovieClip _screens;

    public static string urlNetworkForAds;
    public static RenroLixNetworkAdsController diffAdsNetwork;

    public static GameObject dgPluginObj;
    public static DGPlugin dgPlugin;

    public FF_Main()
    {
        _screens = new MovieClip();
        addChild(_screens);

    }

    override protected void CreateManagers()
    {

        // The game is created first because every manager below takes it as a constructor
        // argument.
        _game = new SK_Game(this);
        TextFactory.CreateInstance(new SK_TextFactory());

        _animMgr = new AnimationManager(new SK_AnimationFactory());
        _jukeBox = new Jukebox(new SK_SfxFactory());
        _screenMgr = new ScreenManager(this, _screens, new SK_ScreenFactory(), _game);
        _physicMgr = new PhysicManager(_game, new PhysicFactory());
        // The new FileManager is not stored; Init reaches it only through
        // FileManager.getinstance().
        new FileManager(this, new SK_GameProgressFactory(), 1, "Game");
        _gameManagers = new GameManagers(
                new AmmoManager(_game, new MK_AmmoFactory()),
                new SK_BehaviorManager(_game, new SK_BehaviorFactory()),
                new SK_GameEffectManager(_game, new SK_GameEffectFactory()),
                new SK_EnemyManager(_game, new SK_EnemyFactory()),
                new LevelEventManager(_game, new SK_LevelEventFactory()),
                new SK_HeroManager(_game, new SK_HeroFactory()),
                new SK_ItemManager(_game, new SK_ItemFactory()),
                new SK_MetaManager(_game, new SK_MetaFactory()),
                new SpeedManager(),
                new SK_WeaponManager(_game, new SK_WeaponFactory()),
                new TeamFactory());
        // The app size adds the right and bottom offsets twice, once for each side. For example,
        // RES_X 800 with a right offset of 40 gives 880.
        int resXApp = ResolutionManager.RES_X + (ResolutionManager.GetXOffsetRight() * 2);
        int resYApp = ResolutionManager.RES_Y + (ResolutionManager.GetYOffsetDown() * 2);
        UnityEngine.Debug.Log(resXApp + "/" + resYApp);
        _metaGame = MetaManager.getinstance().CreateMetaGame(resXApp, resYApp);

        // The managers are attached to the meta game before _game.Init receives it.
        _metaGame.debug = false;
        _metaGame.gameManagers = _gameManagers;
        _game.Init(_metaGame);

        // Index 0 places the game under _screens, so the menus and the in-game screen draw on top
        // of it.
        addChildAt(_game, 0);

        SK_Debug.Init(_game);

        _game.camera.SetEase(0.05f, 0.05f, 0.085f);

    }

    override public void Init()
    {
        // base.Init runs first so the managers exist before AllMetaLevels.Init and the screen
        // calls below use them.
        base.Init();
        AllMetaLevels.Init(_game);

        // The suite shows the intro screen followed by the title screen; otherwise the title
        // screen is shown directly.
        if (VersionInfo.canShowEldemexAnims)
            ScreenManager.getinstance().ShowSuiteScreen(new int[]{ScreenFactory.ELDEMEX_INTRO, SK_ScreenFactory.ID_TITLE_SCREEN});
        else
            ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_TITLE_SCREEN);

        Jukebox.getinstance().SetMusicVolume(1);
        // Progress slot 0 is always the one selected.
        FileManager.getinstance().SelectGameProgress(FileManager.getinstance().GetGameProgress(0));
        StatsStatic.getinstance().AddValue(StatsStatic.ID_GAME_OPENED, 1);
        KeyManager.CalibratreAcc();
       
        UnityEngine.Object joyGo = Resources.Load("LeftJoystick");
        joyStickObj = (GameObject) GameObject.Instantiate(joyGo);
        joyStick = (Joystick) joyStickObj.GetComponent(typeof(Joystick));
      
      
        joyStickObj.SetActive(false);

        // The joystick scales by screen width: above 1900 px the factor is 2, below 500 px it is
        // 0.5, and otherwise it is 1. A 2000 px screen gets a 400×400 touch zone inset 60 px from
        // the corner, and a 480 px screen gets a 100×100 zone inset 15 px.
        float scale = 1;
        if(Screen.width > 1900)
            scale = 2;
        if(Screen.width < 500)
            scale = 0.5f;

        // The cast assumes the prefab carries a GUITexture; its pixelInset is replaced as a whole
        // Rect below.
        GUITexture gui = (GUITexture) joyStickObj.GetComponent(typeof(GUITexture));
        // Modify the size of touch zone: 
        joyStick.touchZone.width = 200 * scale;
        joyStick.touchZone.height = 200 * scale;
        // Place the joystick in the lower left corner: 
        Rect newPixelInset=new Rect();

        newPixelInset.x = 30 * scale;
        newPixelInset.y = 30 * scale;
        newPixelInset.width = 200 * scale;
        newPixelInset.height = 200 * scale;
        gui.pixelInset = newPixelInset;


        SK_VersionInfo.controlsId = SK_VersionInfo.TYPE_JOYSTICK;
        GameObject googleAPI = null;

        if (googleAPI)
        {
            dgPluginObj = GameObject.Instantiate(googleAPI) as GameObject;
            dgPlugin = (DGPlugin)dgPluginObj.GetComponent(typeof(DGPlugin));
            dgPlugin.OnEntitlementsLoaded += new DGPluginEntitlementEvent(OnLoadEntitlements);
            dgPlugin.LoadEntitlements();
        }

        // Logged once each time Init runs.
        Record("Num Sessions");
       

    }

    /// <summary>
    /// Shows the failure message and then refreshes every screen so none keeps a stale purchase
    /// state.
    /// </summary>
    void FailTransaction()
    {
        ShowMsgBox(SK_TextFactory.ID_INAPP_FAILED);
        ScreenManager.getinstance().RefreshAll();
    }


    virtual public void onConnect()
    {
      
    }

    virtual public void onScoreReceived()
    {

    }

    virtual public void OnLoadEntitlements(string[] entitlements)
    {

    }


    virtual public void LaunchGame()
    {
        // LevelLoaded is bound to this instance as the callback for when the first level finishes
        // loading.
        _game.LoadLevel(AllMetaLevels.A1_Outside, new Callback(LevelLoaded, this), null);
    }


    public static void ShowInterstitial()
    {
        if (SK_VersionInfo.marketTarget == SK_VersionInfo.MARKET_AMAZON)
            return;

    }


    public static void ShowMoreGames()
    {

    }


    public static void OnEndFlurrySession()
    {
        FlurryAndroid.onEndSession();
    }


    public static void Record(string record)
    {
        FlurryAndroid.logEvent(record, false);
    }
    // - - - - - - - - - - - - - - - - - - - - - -
    // CALLBACK: LEVEL LOADING COMPLETE


    virtual public void LevelLoaded()
    {
        // The hero is created at the center of the base resolution, so RES_X 800 gives x 400. The
        // camera then follows player one and moves to that same center.
        MetaMKActor meta = ((SK_HeroManager)_game.heroManager).CreateMetaHero(ResolutionManager.RES_X / 2, ResolutionManager.RES_Y / 2);
        _game.AddPlayerFromMeta(meta, false);
        _game.camera.SetDynamicFollow(_game.GetPlayer1());
        _game.camera.Goto(_game, ResolutionManager.RES_X / 2, ResolutionManager.RES_Y / 2, 1000);
        // The game is inserted again at index 0 to keep it below the screens after the level load.
        addChildAt(_game, 0);
     
	}


    /// <summary>
    /// Credits the pack that was bought. In-game gold is added only when the game is initialized
    /// and has a meta hero, but goldBought in the saved progress is added in every case. Each pack
    /// is tested on its own, so every pack for which IsLastItemPurchased returns true is credited.
    /// </summary>
    protected override void onItemPurchasedSuccess()
    {
        ScreenManager.getinstance().CreateFlashScreen(16777215, 5);
        ShowMsgBox(SK_TextFactory.ID_INAPP_SUCCESS);
        if (game.isInit && ((SK_Game)game).metaHero != null)
        {
            if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_1)) ((SK_Game)game).metaHero.gold += 200; 
            if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_2)) ((SK_Game)game).metaHero.gold += 500; 
            if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_3)) ((SK_Game)game).metaHero.gold += 1250; 
            if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_4)) ((SK_Game)game).metaHero.gold += 2500; 
            if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_5)) ((SK_Game)game).metaHero.gold += 5000;
        }

        if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_1))
        {
            SK_GameProgress.getgameProgess().goldBought += 200;
            GiftizController.RegisterInApp(1);
        }
        if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_2))
        {
            SK_GameProgress.getgameProgess().goldBought += 500;
            GiftizController.RegisterInApp(2);
        }
        if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_3))
        {
            SK_GameProgress.getgameProgess().goldBought += 1250;
            GiftizController.RegisterInApp(4);
        }
        if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_4))
        {
            SK_GameProgress.getgameProgess().goldBought += 2500;
            GiftizController.RegisterInApp(6);
        }
        if (ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_5))
        {
            SK_GameProgress.getgameProgess().goldBought += 5000;
            GiftizController.RegisterInApp(10);
        }

        // Saving happens after goldBought changes and before the screens refresh, so the refreshed
        // screens show the saved totals.
        FileManager.getinstance().SaveToExternalAPI();




        ScreenManager.getinstance().RefreshAll();

    }

    /// <summary>
    /// Each shorter overload fills in null callbacks, text size 24 and message type 0, and then
    /// calls the full version.
    /// </summary>
    public static void ShowMsgBox(int msgId)
    {
        ShowMsgBox(msgId, null, null, 24, 0);
    }

    public static void ShowMsgBox(int msgId, Callback yesCallback)
    {
        ShowMsgBox(msgId, yesCallback, null, 24, 0);
    }

    public static void ShowMsgBox(int msgId, Callback yesCallback, Callback noCallback)
    {
        ShowMsgBox(msgId, yesCallback, noCallback, 24, 0);
    }

    public static void ShowMsgBox(int msgId, Callback yesCallback, Callback noCallback, int size)
    {
        ShowMsgBox(msgId, yesCallback, noCallback, size, 0);
    }

    public static void ShowMsgBox(int msgId, Callback yesCallback, Callback noCallback, int size, int typeMsg)
    {
        // Relies on ShowScreen returning a QuestionBoxScreen for this id, because qbox is used
        // without a null check.
        QuestionBoxScreen qbox = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_QUESTION_SCREEN) as QuestionBoxScreen;
        qbox.InitMsgBox(msgId, yesCallback, noCallback, size, typeMsg);
    }

    /// <summary>
    /// Handles the back key. It first scans the active screens and records the first one of each
    /// known type, then acts on one of them using a fixed priority. For example, if a shop, an
    /// options screen and a question box are all open, the box's yes is clicked. A title screen
    /// alone quits the app. If none of the listed screens is open, the shop is opened.
    /// </summary>
    public static void OnBackAndroid()
    {
        TitleScreen title = null;
        CreditsScreen credits = null;
        OptionsScreen options = null;
        GameOverScreen gameOver = null;
        Shop2Screen shop = null;
        StoreScreen store = null;
        QuestionBoxScreen questionBox = null;
        AchievementScreen achiev  = null;
        ControlsScreen controls = null;
        ControlsSelectScreen controlsSelect = null;
        FlashScreen screen = null;
        // Each variable is assigned only while it is still null, so it keeps the first matching
        // screen. Screens that are not FlashScreen instances become null and match nothing.
        for (int i = 0; i < ScreenManager.getinstance().numActive; i++)
        {
            screen = ScreenManager.getinstance().activeFactoryObjects[i] as FlashScreen;
            if (title == null) title = screen as TitleScreen;
            if (credits == null) credits = screen as CreditsScreen;
            if (options == null) options = screen as OptionsScreen;
            if (gameOver == null) gameOver = screen as GameOverScreen;
            if (shop == null) shop = screen as Shop2Screen;
            if (store == null) store = screen as StoreScreen;
            if (questionBox == null) questionBox = screen as QuestionBoxScreen;
            if (achiev == null) achiev = screen as AchievementScreen;
            if (controls == null) controls = screen as ControlsScreen;
            if (controlsSelect == null) controlsSelect = screen as ControlsSelectScreen;
        }

        if(shop != null)
        {
            if(options != null)
            {
                if(questionBox != null) //click on yes on the NO case
                {
                    questionBox.onYes(null);
                }
                else //return from the options
                {
                    options.onClickMenu(null);
                }
            }
            else //return from the shop
            {
                shop.onOptions(null);
            }
           
        }
        else if(options != null) //return from the options
        {
            options.onClickCancel(null);
        }
        else if (credits != null) //return from the credits
        {
            credits.onClickBack(null);
        }
        else if (achiev != null) //return from the achievement
        {
            achiev.onBack(null);
        }
        else if (store != null) //return from the store
        {
            store.onCancel(null);
        }
        else if (questionBox != null) //no click
        {
            questionBox.onNo(null);
        }
        else if (gameOver != null) //return to menu in the game over
        {
            gameOver.onMenu(null);
        }
        else if (title != null) //quit the game
        {
            UnityEngine.Application.Quit();
        }
        else if (controls != null) //close in controls
        {
           controls.onOk(null);
        }
        else if (controlsSelect != null) //close in controls select
        {
            controlsSelect.onOk(null);
        }
        else
        {
           // Reached when no listed screen is open. Shop itself returns early if pausing is not
           // allowed or if a shop or back-to-game screen is already active.
           SK_Game.instance.Shop();
        }


       

    }

}

[Serializable]
public class SK_Game : Game
{
    /// <summary>
    /// Set in the constructor, so it refers to the most recently constructed game.
    /// </summary>
    static public SK_Game instance;

    /// <summary>
    /// KEYS_OK also contains the jump codes (90, 75) and the shoot codes (88, 76), so those keys
    /// confirm on screens as well.
    /// </summary>
    static public UnityScript.Lang.Array KEYS_OK = new UnityScript.Lang.Array(Keyboard.ENTER, Keyboard.SPACE, 90, 75, 88, 76);
    static public UnityScript.Lang.Array KEYS_CANCEL = new UnityScript.Lang.Array(Keyboard.BACKSPACE);
    static public UnityScript.Lang.Array KEYS_JUMP = new UnityScript.Lang.Array(90, 75); // Z, K
    static public UnityScript.Lang.Array KEYS_SHOOT = new UnityScript.Lang.Array(88, 76); // X, L
    static public UnityScript.Lang.Array KEYS_LEFT = new UnityScript.Lang.Array(37, 65); // LEFT ARROW, A
    static public UnityScript.Lang.Array KEYS_RIGHT = new UnityScript.Lang.Array(39, 68); // RIGHT ARROW, d
    static public UnityScript.Lang.Array KEYS_UP = new UnityScript.Lang.Array(38, 87); // UP ARROW, W
    static public UnityScript.Lang.Array KEYS_DOWN = new UnityScript.Lang.Array(40, 83); // DOWN ARROW, S
    static public UnityScript.Lang.Array KEYS_PAUSE = new UnityScript.Lang.Array(80, 79); // P, O

    public FF_Main main;

    IngameScreen _ingame;
    /// <summary>
    /// Reset on every level load; GameOver uses it so that repeated calls show the game-over screen
    /// only once per level.
    /// </summary>
    bool _gameOverCalled;

    MetaHeroProgress _metaHero;
    Shop2Screen _shop;

    CursorManager _cursor;

    /// <summary>
    /// Sum of per-frame speed factors. At a factor of 1 per frame, 60 units make one counted
    /// second.
    /// </summary>
    float _frameSec;


    public SK_Game(FF_Main main)
    {
        this.main = main;
        // Uses main.stage, so the FF_Main passed in must already be constructed.
        _cursor = new CursorManager(main.stage);
        instance = this;
    }


    override public void Init(MetaGame metaGame)
    {
        base.Init(metaGame);

        // The in-game screen is created once here and hidden; LevelLoaded shows it.
        _ingame = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_INGAME_SCREEN) as IngameScreen;
        _ingame.Hide();

        _metaHero = new MetaHeroProgress();

        _frameSec = 0;
    }


    override protected void LevelLoaded(Callback c)
    {
        base.LevelLoaded(c);
        _ingame.Show();

        _ingame.RefreshBossBar(null);
        _gameOverCalled = false;
        ScreenManager.getinstance().CreateFlashScreen(0x000000, 15);
        // Clear is called on every level load, so the gold, score and goldGained reset for each
        // run.
        _metaHero.Clear();

        _ingame.RefreshCash();

        hero.InitHp();
        hero.Refresh();
        _ingame.RefreshHp();


        // Sets the hero's hit area to 100×100.
        hero.animationContainer.hitArea.width = 100;
        hero.animationContainer.hitArea.height = 100;

        // Shifts the game's display origin by the left and top resolution offsets.
        x = ResolutionManager.GetXOffsetLeft();
        y = ResolutionManager.GetYOffsetUp();

        Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_INGAME);

        AchievementManager.getinstance().ResetNewMedals();


        FF_Main.Record("Num Plays");

        // The level starts paused behind the controls selection screen.
        Pause(true);
        ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_CONTROLSSELECT_SCREEN);

    }


    void onBoat(MouseEvent e)
    {
        Shop();
    }



    override protected void Destroy()
    {

        hero.animationContainer.removeEventListener(MouseEvent.MOUSE_DOWN, onBoat);


        base.Destroy();

        // The shop is closed only while it still has metaInfo.
        if (_shop != null && _shop.metaInfo != null)
            _shop.Close(true);

        FF_Main.joyStickObj.SetActive(false);
    }


    override public void Update()
    {
        base.Update();

        // Escape is checked before the isInit test, so the back key also works on menus before any
        // level has loaded.
        if (Input.GetKeyDown (KeyCode.Escape))
			FF_Main.OnBackAndroid ();
            
        if (!isInit)
            return;

        


        //the game speed factor
        float speed = Time.deltaTime * 1000 / 16.666666f;
        // The factor is 1 at 60 fps (about 16.67 ms per frame) and 2 at 30 fps. It is capped at 4,
        // so slower frame rates do not speed things up further.
        speed = Math.Min(4, speed);

        speedManager.SetSpeed(speed);


        //the stats info
        _frameSec += speedManager.GetSpeed();
        // Once more than 60 units have built up, one second is counted and the sum drops back to
        // 0, discarding any remainder. At a factor of 2, for example, the 31st frame reaches 62,
        // and the extra 2 is lost.
        if (_frameSec > 60)
        {
            StatsStatic.getinstance().AddValue(StatsStatic.ID_SEC_PLAYED, 1);
            // The trophy thresholds are 900, 1800, 3600 and 7200 played seconds. Once a threshold
            // is passed, BestowAchievement is called for that trophy every counted second.
            if (StatsStatic.getinstance().GetValue(StatsStatic.ID_SEC_PLAYED) >= 15 * 60)
                AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_20);

            if (StatsStatic.getinstance().GetValue(StatsStatic.ID_SEC_PLAYED) >= 30 * 60)
                AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_21);

            if (StatsStatic.getinstance().GetValue(StatsStatic.ID_SEC_PLAYED) >= 60 * 60)
                AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_22);

            if (StatsStatic.getinstance().GetValue(StatsStatic.ID_SEC_PLAYED) >= 120 * 60)
                AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_23);

            _frameSec = 0;
        }

    }


    virtual public IngameScreen ingame
    {
        get { return _ingame; }
    }


    override public Hero hero
    {
        // Player one cast to Hero, which is null if player one is not a Hero.
        get { return heroManager.GetPlayer1() as Hero; }
    }


    override public void GameOver()
    {
        if (_gameOverCalled) return;
        _gameOverCalled = true;
        _ingame.Hide();
        ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_GAMEOVER_SCREEN);
    }


    override public void Options()
    {
        // Returns when an options screen is already active, so only one can exist.
        if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_OPTIONS_SCREEN) > 0) return;
        ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_OPTIONS_SCREEN);
    }


    override public void Shop()
    {
        // Assumes the current level event is a LevelEvent1; if canPause is false, the shop cannot
        // be opened.
        if ((levelEventManager.GetCurrentLevelEvent() as LevelEvent1).canPause == false) return;

        if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_SHOP2_SCREEN) > 0) return;
        if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_BACKTOGAME_SCREEN) > 0) return;
        
        // Pauses before showing the shop, and keeps the returned screen so that Destroy can close
        // it.
        Pause(true);
        _shop = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_SHOP2_SCREEN) as Shop2Screen;
    }


    override public void AddMoney(int amount)
    {
        _metaHero.gold += amount;
        _metaHero.goldGained += amount;
        // AddMoney raises both the gold balance and the run's goldGained, then calls RefreshXp on
        // the in-game screen.
        ingame.RefreshXp();
    }


    override public void AddScore(int score)
    {
        _metaHero.score += score;
    }


    virtual public MetaHeroProgress metaHero
    {
        get { return _metaHero; }
    }


    override public int upgradePts
    {
        // Returns the gold truncated to an int, for example 1250.7 gives 1250. It returns 0 while
        // there is no game progress.
        get { return SK_GameProgress.getgameProgess() != null ? (int)_metaHero.gold : 0; }
    }
}


[Serializable]
public class AnimationView : ObjectView
{
    /// <summary>
    /// _animId starts at 0 and becomes -1 after DestroyAnimation, and -1 means no animation is
    /// shown.
    /// </summary>
    FlashAnimation _anim;
    int _animId;


    public AnimationView(MovieClip visual) : base(visual)
    {

    }


    override public void Destroy()
    {
        base.Destroy();
        DestroyAnimation();
    }


    /// <summary>
    /// Detaches the animation from its parent, returns it to AnimationManager, and resets the id to
    /// -1; it does nothing when there is no animation.
    /// </summary>
    virtual protected void DestroyAnimation()
    {
        if (_anim != null)
        {
            Utils.LazyRemoveFromParent(_anim);
            AnimationManager.instance.Destroy(_anim);
            _anim = null;
            _animId = -1;
        }
    }


    virtual public void SetAnim(int idAnim)
    {
        // Asking for the current id does nothing. A fresh view holds id 0, so SetAnim(0) on it
        // creates nothing. Passing -1 only clears the current animation.
        if (idAnim == _animId) return;

        DestroyAnimation();
        _animId = idAnim;

        if (idAnim != -1)
        {
            _anim = AnimationManager.instance.CreateAnimation(idAnim);
            visual.addChild(_anim);
        }
    }


    override public void Update()
    {
        base.Update();
        // The current animation is advanced with the shared game instance.
        if (_anim != null)
            _anim.Update(SK_Game.instance);
    }


    virtual public FlashAnimation anim
    {
        get { return _anim; }
    }


    virtual public int animId
    {
        get { return _animId; }
    }
}



[Serializable]
public class BoatView : AnimationView
{
    SK_Actor _actor;

    /// <summary>
    /// _realRot is the target tilt clamped to ±20, and _smoothRot eases toward it every frame.
    /// </summary>
    int _realRot;
    float _smoothRot;

    /// <summary>
    /// Position of the last trail mark; the next mark needs the actor to move more than 20 px from
    /// it.
    /// </summary>
    Point _lastPointille;
    Point _pTemp;

    bool _pointille;
    bool _rotate;

    GameEffect _waterFx;

    /// <summary>
    /// Holds the boat's facing from before this frame's update, so a flip can be detected after
    /// scaleX changes.
    /// </summary>
    int _lastSide;

    public BoatView(MovieClip visual, SK_Actor actor) : base(visual)
    {
        _lastPointille = new Point();
        _pTemp = new Point();
        _rotate = true;


        _actor = actor;
        _pTemp.x = _lastPointille.x = actor.px;
        _pTemp.y = _lastPointille.y = actor.py;
        _pointille = false;

        // WATER
        _waterFx = SK_Game.instance.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_WATER, GameEffectContainerId.ABOVE, (int)actor.px, (int)actor.py, actor.layer.metaLayer, -1, true);
        // The water effect does not loop on its own; Update loops it by hand from frame 29.
        _waterFx.animation.looping = false;
        _waterFx.animation.speed = 0.75f;
        _lastSide = 1;
        _smoothRot = 0;
    }


    override public void Update()
    {
        base.Update();

        // Horizontal speed maps to a tilt of -10 per unit, so vx 1.5 gives -15 and vx -3 gives 30,
        // which is clamped to 20.
        _realRot = (int)(_actor.vx * -10);
        if (_realRot < -20)
            _realRot = -20;

        if (_realRot > 20)
            _realRot = 20;
       
        _lastSide = (int)boat.scaleX;



        if (_rotate)
        {
            // Closes 10% of the gap each frame. Starting at 0 with a target of -20, the values are
            // -2, then -3.8, and so on.
            _smoothRot += (_realRot - _smoothRot) * 0.1f;

            // The rotation is never positive, and the tilt direction is shown by mirroring
            // instead: a smoothed value of 0 or below faces right (scaleX 1). The boat also sinks
            // by a quarter of the tilt, so a tilt of 20 lowers it 5 px.
            boat.rotation = -Math.Abs(_smoothRot);
            boat.scaleX = _smoothRot <= 0 ? 1 : -1;

            boat.y = Math.Abs(_smoothRot * 0.25f);
        }
        else
        {
            boat.rotation = 0;
            // Without rotation, the boat stays level and faces by the sign of vx, and a vx of
            // exactly 0 faces right.
            boat.scaleX = _actor.vx < 0 ? -1 : 1;
        }

  

        if (_pointille)
        {
            int dx = (int)(_actor.px - _lastPointille.x);
            int dy = (int)(_actor.py - _lastPointille.y);
            // A squared distance above 400 means more than 20 px of travel. The mark is placed 15
            // px below the actor and turned along the direction of travel.
            if (dx * dx + dy * dy > 400)
            {
                GameEffect mark = (SK_Game.instance.gameEffectManager as SK_GameEffectManager).CreatePointille((int)_actor.px, (int)(_actor.py + 15));
                mark.animation.rotation = EquationVecto.GetRotation(_actor.px, _lastPointille.x, _actor.py, _lastPointille.y);

                _lastPointille.x = _actor.px;
                _lastPointille.y = _actor.py;
            }
        }


        // When the effect reaches its last frame it jumps back to frame 29, so it keeps repeating
        // its tail.
        if (_waterFx.animation.currentFrame >= _waterFx.animation.totalFrames - 1) _waterFx.animation.SetCurrentFrame(29);
        // When the boat flips, the effect restarts at frame 1 (only while rotating) and is
        // mirrored to face the same way as the boat.
        if (_lastSide != boat.scaleX)
        {
            if (_rotate)
                _waterFx.animation.SetCurrentFrame(1);

            if (_waterFx.animation.scaleX > 0 && boat.scaleX < 0) _waterFx.animation.scaleX *= -1;
            else if (_waterFx.animation.scaleX < 0 && boat.scaleX > 0) _waterFx.animation.scaleX *= -1;
        }

        _waterFx.px = _actor.px;
        // The water effect follows the actor, 5 px above its position.
        _waterFx.py = _actor.py - 5;

    }


    override public void Destroy()
    {
        base.Destroy();
        if (_waterFx != null)
        {
            // The effect is owned by the effect manager, so it is returned there and the field is
            // cleared.
            SK_Game.instance.gameEffectManager.DestroyGameEffect(_waterFx);
            _waterFx = null;
        }
    }


    virtual public void SetBoatAnim(int frame)
    {
        boat.gotoAndStop(frame);
    }


    virtual public MovieClip boat
    {
        // Found by name on every access, so an animation with a "boat" child must be set before
        // the first Update.
        get { return anim.getChildByName("boat") as MovieClip; }
    }


    virtual public MovieClip pupille
    {
        get { return anim.getChildByName("pupille") as MovieClip; }
    }


    virtual public bool pointille
    {
        get { return _pointille; }
        set { _pointille = value; }
    }


    virtual public GameEffect waterFx
    {
        get { return _waterFx; }
    }

    virtual public bool rotate
    {
        get { return _rotate; }
        set { _rotate = value; }
    }
}
