/*
 * A shop with four tabs (inventory, shop, ship upgrade and extra) kept in one ButtonSelectGroup.
 * SelectButton records the chosen tab and calls Refresh, which shows only the matching panel and
 * updates the points text. Each panel is wrapped in a view registered through AddViews, and Update
 * forwards each frame to the shop and ship views. On open, Init instantiates the "housead"
 * resource and disables the joystick object. onCancel destroys that copy, either closes or goes to
 * the back-to-game screen, and refreshes the ingame screen if a game is running.
 */
using System;
using UnityEngine;

[Serializable]
public class Shop2Screen : SK_Screen
{
	/// <summary>
	/// Used for the isInit checks in Refresh and onCancel.
	/// </summary>
	private SK_Game _context;

	private UpgradeShipView _shipUpgrade;

	private ExtraPanelView _extraPanel;

	private ShopPanelView _shopPanel;

	private InventoryPanelView _inv;

	private ButtonSelectGroup _btnGroup;

	/// <summary>
	/// Set from the hero's maximum HP only when the game is running, and otherwise stays 0.
	/// </summary>
	private int _hpMax;

	public override void Init(MetaObject metaInfo, Game context)
	{
		Debug.Log("show shop menu");
		// The "housead" resource is instantiated on open and found by its copy's name and destroyed
		// again in onCancel.
		UnityEngine.Object.Instantiate(Resources.Load("housead"));
		base.Init(metaInfo, context);
		this.cancelBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onCancel);
		this.optionsBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onOptions);
		// Refresh compares the group's selectedButton with each tab to decide which panel is
		// visible.
		_btnGroup = new ButtonSelectGroup();
		_btnGroup.AddButton(this.inventoryBtn);
		_btnGroup.AddButton(this.shopBtn);
		_btnGroup.AddButton(this.shipBtn);
		_btnGroup.AddButton(this.extraBtn);
		this.inventoryBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		this.shopBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		this.shipBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		this.extraBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		_shipUpgrade = new UpgradeShipView(this.shipPanel);
		_extraPanel = new ExtraPanelView(this.extraPanel, this);
		_shopPanel = new ShopPanelView(this.shopPanel, this);
		_inv = new InventoryPanelView(this.inventoryPanel, this);
		// metaHero reads SK_Game.instance directly, so this works before _context is assigned
		// below.
		_shipUpgrade.SetMetaUpgrade(metaHero.ship);
		AddViews(_inv);
		AddViews(_shopPanel);
		AddViews(_shipUpgrade);
		AddViews(_extraPanel);
		this.plusBtn.addEventListener(MouseEvent.MOUSE_DOWN, this.onPlus);
		// Must be assigned before SelectButton runs further down, because SelectButton calls
		// Refresh, which reads _context.isInit.
		_context = (context as SK_Game);
		this.animation.playChildren = false;
		if (_context.isInit)
		{
			_hpMax = _context.hero.maxHp;
		}
		this.InitOkBtn(this.plusBtn);
		this.InitOkBtn(this.inventoryBtn);
		this.InitOkBtn(this.shopBtn);
		this.InitOkBtn(this.shipBtn);
		this.InitOkBtn(this.extraBtn);
		this.InitOkBtn(_shipUpgrade.buyBtn);
		this.InitOkBtn(_extraPanel.buy1Btn);
		this.InitOkBtn(_extraPanel.buy2Btn);
		this.InitOkBtn(_extraPanel.buy3Btn);
		this.InitOkBtn(_extraPanel.buy4Btn);
		this.InitOkBtn(_extraPanel.buy5Btn);
		// choose inventory by default
		SelectButton(this.inventoryBtn);
		// Without MTX the extra tab and the plus button are hidden, but extraBtn stays in the
		// button group.
		if (!SK_VersionInfo.HasMTX())
		{
			this.extraBtn.visible = false;
			this.plusBtn.visible = false;
		}

		//hide new shop icon if opened
		AchievementManager.sethasNew(false);

		// onCancel turns the joystick back on only when a game is running and the controls type is
		// joystick.
		FF_Main.joyStickObj.active = false;

		DisplayObject bkg = panel.getChildByClassName(SK_Screen.BACK_BLEU_CLASSNAME);
		if (bkg != null)
			ResolutionManager.SetBackgroundScale(bkg);
	}

	/// <summary>
	/// Hides the extra panel and shows the loading clip. The next Refresh hides the loading clip
	/// again and restores panel visibility from the selected tab.
	/// </summary>
	public virtual void OnBuy()
	{
		this.extraPanel.visible = false;
		this.loadingMc.visible = true;
	}

	/// <summary>
	/// The plus button is a shortcut to the extra tab.
	/// </summary>
	private void onPlus(MouseEvent e)
	{
		SelectButton(this.extraBtn);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		this.inventoryBtn.removeEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		this.shopBtn.removeEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		this.shipBtn.removeEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
		this.extraBtn.removeEventListener(MouseEvent.MOUSE_DOWN, this.onButton);
	}

	private void onButton(MouseEvent e)
	{
		// If the target is not a ButtonSelect, the cast passes null to the group.
		SelectButton(e.target as ButtonSelect);
	}

	protected virtual void SelectButton(ButtonSelect b)
	{
		_btnGroup.SelectButton(b);
		Refresh();
	}

	public virtual void onCancel(MouseEvent e)
	{
		Debug.Log("stop shop menu");
		// Instantiate names the copy after the resource with the "(Clone)" suffix, which is how it
		// is found here.
		UnityEngine.Object.Destroy(GameObject.Find("housead(Clone)"));
		// exclude from CloseBackToGame call
		if (this is StoreScreen)
		{
			Close(true);
		}
		else
		{
			CloseToScreen(SK_ScreenFactory.ID_BACKTOGAME_SCREEN);
		    // This runs only on the back-to-game path. Closing a StoreScreen leaves the joystick
		    // as it was.
		    FF_Main.joyStickObj.active = SK_Game.instance.isInit && SK_VersionInfo.controlsId == SK_VersionInfo.TYPE_JOYSTICK;
		}
		// refresh pause screen
		if (_context.isInit)
		{
			SK_Game.instance.ingame.Refresh();
		}
	}

	public virtual void onOptions(MouseEvent e)
	{
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_OPTIONS_SCREEN);
	}

	public override void Refresh()
	{
		base.Refresh();
		if (_context.isInit)
		{
			// The points are formatted by Utils.PutVirgules with a "$" prefix. When no game is
			// running, the text keeps its previous value.
			ptsTxt.text = ("$" + Utils.PutVirgules(_context.upgradePts));
		}
		// Exactly one panel is visible whenever the selected button is one of the four tabs.
		this.inventoryPanel.visible = _btnGroup.selectedButton == inventoryBtn;
		this.shopPanel.visible = _btnGroup.selectedButton == shopBtn;
		this.shipPanel.visible = _btnGroup.selectedButton == shipBtn;
		this.extraPanel.visible = _btnGroup.selectedButton == extraBtn;

		// Both branches call ShowBar(null), and the else branch then calls HideBar, so the bar
		// stays up only while the extra tab is shown.
		if (extraPanel.visible)
			ExternalAPIManager.getpremiumAPI().ShowBar(null);
		else
		{
			ExternalAPIManager.getpremiumAPI().ShowBar(null);
			ExternalAPIManager.getpremiumAPI().HideBar();
		}

		// Hidden on every refresh, which undoes the loading state that OnBuy set.
		this.loadingMc.visible = false;
	}

	public override void Update(MainGame context)
	{
		base.Update(context);
		// Only the shop and ship views are updated each frame. The inventory and extra views are
		// not.
		_shopPanel.Update();
		_shipUpgrade.Update();
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_SHOP2_SCREEN);
	}

	public virtual MetaHeroProgress metaHero
	{
		get
		{
			return SK_Game.instance.metaHero;
		}
	}

	public virtual MovieClip plusBtn
	{
		get
		{
			return this.panel.getChildByName("plusBtn") as MovieClip;
		}
	}

	public virtual MovieClip inventoryPanel
	{
		get
		{
			return this.panel.getChildByName("inventoryPanel") as MovieClip;
		}
	}

	public virtual MovieClip shopPanel
	{
		get
		{
			return this.panel.getChildByName("shopPanel") as MovieClip;
		}
	}

	public virtual MovieClip shipPanel
	{
		get
		{
			return this.panel.getChildByName("shipPanel") as MovieClip;
		}
	}

	public virtual MovieClip extraPanel
	{
		get
		{
			return this.panel.getChildByName("extraPanel") as MovieClip;
		}
	}

	public virtual MovieClip loadingMc
	{
		get
		{
			return this.panel.getChildByName("loadingMc") as MovieClip;
		}
	}

	public virtual ButtonSelect inventoryBtn
	{
		get
		{
			return this.panel.getChildByName("inventoryBtn") as ButtonSelect;
		}
	}

	public virtual ButtonSelect shopBtn
	{
		get
		{
			return this.panel.getChildByName("shopBtn") as ButtonSelect;
		}
	}

	public virtual ButtonSelect shipBtn
	{
		get
		{
			return this.panel.getChildByName("shipBtn") as ButtonSelect;
		}
	}

	public virtual ButtonSelect extraBtn
	{
		get
		{
			return this.panel.getChildByName("extraBtn") as ButtonSelect;
		}
	}

	public virtual MovieClip cancelBtn
	{
		get
		{
			return this.panel.getChildByName("cancelBtn") as MovieClip;
		}
	}

	public virtual MovieClip optionsBtn
	{
		get
		{
			return this.panel.getChildByName("optionsBtn") as MovieClip;
		}
	}

	public virtual TextField ptsTxt
	{
		get
		{
			return this.panel.getChildByName("ptsTxt") as TextField;
		}
	}
}
