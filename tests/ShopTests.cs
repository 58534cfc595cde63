// Issue #7: the in-run shop (buy, sell, ship upgrade, options, back to the game), played from the start.
using UnityEngine;
using Xunit;

public class ShopTests
{
	static SK_Game G => SK_Game.instance;
	static MetaHeroProgress H => G.metaHero;

	/// <summary>The hero holds gold; the HUD's shopBtn opens the shop and pauses.</summary>
	static Shop2Screen Open(Play play, int gold)
	{
		// The gold is set before the shop opens, so the shop's texts show it.
		H.gold = gold;
		play.Click(Play.Open<IngameScreen>(), "shopBtn");
		play.Wait(20);
		Assert.True(G.paused);
		return Play.Open<Shop2Screen>();
	}

	static TextField Txt(DisplayObjectContainer c, string name) => c.getChildByName(name) as TextField;

	static string Msg(int id) => TextFactory.getinstance().GetMsg(id);

	/// <summary>Waits for the trophy popups to go (they take clicks where they lie).</summary>
	static void NoPopup(Play play)
	{
		// Waits up to 20 × 20 frames for the trophy popups to go.
		for (int i = 0; i < 20 && Play.Open<AchPopupScreen>() != null; i++) play.Wait(20);
	}

	/// <summary>The question box's text, then its button clicked.</summary>
	static string Answer(Play play, string button)
	{
		play.Wait(20);
		QuestionBoxScreen q = Play.Open<QuestionBoxScreen>();
		// The text is read before the click, while the box is still open.
		string text = Txt(q.panel, "desc").text;
		play.Click(q, button);
		play.Wait(20);
		return text;
	}

	[Fact]
	public void TabsShowOnePanelEach()
	{
		Play play = new Play("shop-tabs").StartRun();
		// One shop item fewer than the panel's 20 item buttons: the spare button is hidden.
		UnityScript.Lang.Array inv = MetaShopItem.GetShopInv();
		object last = inv[inv.length - 1];
		// The inventory list is changed here and put back in the finally block, so tests after
		// this one see it whole.
		inv.RemoveAt(inv.length - 1);
		try
		{
			Shop2Screen s = Open(play, 0);
			bool[] Panels() => new[] { s.inventoryPanel.visible, s.shopPanel.visible, s.shipPanel.visible, s.extraPanel.visible };
			Assert.Equal(new[] { true, false, false, false }, Panels());
			play.Click(s, "shopBtn");
			Assert.Equal(new[] { false, true, false, false }, Panels());
			// The selected tab shows frame 2 and an unselected tab frame 1, as checked again
			// below.
			Assert.Equal(2, s.shopBtn.currentFrame);
			// With 19 items, item18 is the last button shown and item19 stays hidden.
			Assert.Equal((true, false), (s.shopPanel.getChildByName("item18").visible, s.shopPanel.getChildByName("item19").visible));
			play.Click(s, "shipBtn");
			Assert.Equal(new[] { false, false, true, false }, Panels());
			play.Click(s, "inventoryBtn");
			Assert.Equal(new[] { true, false, false, false }, Panels());
			Assert.Equal(1, s.shopBtn.currentFrame);
		}
		finally { inv.push(last); }
	}

	[Fact]
	public void BuyShowsTheCostAndEquipsOrSaysWhyNot()
	{
		Play play = new Play("shop-buy").StartRun();
		Shop2Screen s = Open(play, 60);
		play.Click(s, "shopBtn");
		TextField cost = Txt(s.shopPanel, "costTxt");
		TextField desc = Txt(s.shopPanel.getChildByName("shopItemDetailsVisual") as MovieClip, "descTxt");
		play.Click(s, "shopPanel/item1");
		Assert.Equal(Msg(SK_TextFactory.ID_COST) + ": $50", cost.text);
		// Black cost text means the item can be bought: 60 gold covers a cost of 50.
		Assert.Equal(0, cost.textColor);
		Assert.Equal(ModelItemEnum.ITEM_DEF_1.descStr, desc.text);
		// Tier 2 is locked until trophy 6: its button takes no click.
		play.Click(s, "shopPanel/item6");
		Assert.Equal(ModelItemEnum.ITEM_DEF_1.descStr, desc.text);
		play.Click(s, "shopPanel/buyBtn");
		// 60 − 50 leaves 10. The item goes into slot 0, and the first purchase wins trophy 10.
		Assert.Equal(10, H.gold);
		Assert.Same(ModelItemEnum.ITEM_DEF_1, H.equipSlot0.modelItem);
		Assert.True(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_10));
		Assert.Equal("$10", s.ptsTxt.text);
		// The bought item leaves the list; the next one is selected, too dear now.
		Assert.False(s.shopPanel.getChildByName("item1").visible);
		// The next item now selected costs more than the 10 gold left, so its cost shows in red.
		Assert.Equal(0xaa0000, cost.textColor);
		play.Click(s, "shopPanel/buyBtn");
		Assert.Equal(Msg(SK_TextFactory.ID_QUESTION_NOT_ENOUGH_MONEY), Answer(play, "ok"));
		H.gold = 1000;
		play.Click(s, "shopPanel/buyBtn");
		// With 1000 gold the refusal is the full inventory. At this ship level that is one item,
		// and the gold stays untouched.
		Assert.Equal(Msg(SK_TextFactory.ID_QUESTION_INVENTORY_FULL), Answer(play, "ok"));
		Assert.Equal(1000, H.gold);
		Assert.Equal(1, H.numUpgrade);
	}

	[Fact]
	public void SellRefundsTheSelectedEquippedItem()
	{
		Play play = new Play("shop-sell").StartRun();
		Shop2Screen s = Open(play, 50);
		play.Click(s, "shopBtn");
		play.Click(s, "shopPanel/item1"); // +1 fire rate
		play.Click(s, "shopPanel/buyBtn");
		Assert.Equal(0, H.gold);
		// The fire rate item lowers the wait between shots from 13 frames to 12.
		Assert.Equal(12, G.hero.metaHero.metaWeapon.waitBetweenShot);
		// Popups take clicks where they lie, so they must be gone before the inventory is clicked.
		NoPopup(play);
		play.Click(s, "inventoryBtn");
		play.Click(s, "inventoryPanel/itemequipped0");
		// An item bought for 50 sells for 37, and selling it puts the wait back to 13.
		Assert.Equal("$37", Txt(s.inventoryPanel, "costTxt").text);
		play.Click(s, "inventoryPanel/sellBtn");
		Assert.Equal(37, H.gold);
		Assert.Equal(13, G.hero.metaHero.metaWeapon.waitBetweenShot);
		Assert.Equal(0, H.numUpgrade);
		Assert.Equal("$37", s.ptsTxt.text);
	}

	[Fact]
	public void ShipUpgradeAddsHpAndASlot()
	{
		Play play = new Play("shop-ship").StartRun();
		Shop2Screen s = Open(play, 100);
		play.Click(s, "shipBtn");
		// This cost text has a space before the colon, unlike the shop panel's.
		Assert.Equal(Msg(SK_TextFactory.ID_COST) + " : $100", Txt(s.shipPanel, "costTxt").text);
		double hp = G.hero.hp;
		play.Click(s, "shipPanel/buyBtn");
		play.Wait(20);
		Assert.NotNull(Play.Open<ShipUpgradeScreen>());
		Assert.True(AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_11));
		Assert.Equal(2, H.ship.crntLevel);
		// Ship level 2 adds one hp and unlocks a second item slot.
		Assert.Equal(hp + 1, G.hero.hp);
		Assert.Equal(0, H.gold);
		Assert.True(s.inventoryPanel.getChildByName("itemSlot1").visible);
		play.Click(Play.Open<ShipUpgradeScreen>(), "ok");
		play.Wait(20);
		Assert.Null(Play.Open<ShipUpgradeScreen>());
		// With no gold left the next upgrade is refused and the level stays at 2.
		play.Click(s, "shipPanel/buyBtn");
		Assert.Equal(Msg(SK_TextFactory.ID_QUESTION_NOT_ENOUGH_MONEY), Answer(play, "ok"));
		Assert.Equal(2, H.ship.crntLevel);
	}

	[Fact]
	public void OptionsMainMenuYesEndsTheRun()
	{
		Play play = new Play("shop-options").StartRun();
		Shop2Screen s = Open(play, 0);
		play.Click(s, "optionsBtn");
		play.Wait(20);
		OptionsScreen o = Play.Open<OptionsScreen>();
		// Opened from the shop, the options show the main menu button, and the shop stays open
		// below them.
		Assert.True(o.mainMenuBtn.visible);
		Assert.NotNull(Play.Open<Shop2Screen>());
		play.Click(o, "mainMenuBtn");
		Assert.Equal(Msg(SK_TextFactory.ID_QUESTION_QUIT), Answer(play, "yes"));
		play.Wait(20);
		Assert.NotNull(Play.Open<TitleScreen>());
		Assert.Null(Play.Open<Shop2Screen>());
		// Answering yes ends the run: the shop is closed and the game is no longer initialised.
		Assert.False(G.isInit);
	}

	[Fact]
	public void CancelCountsDownThenResumesWithTheBoughtStats()
	{
		Play play = new Play("shop-cancel").StartRun();
		Shop2Screen s = Open(play, 60);
		Assert.Equal(13, G.hero.metaHero.metaWeapon.waitBetweenShot);
		play.Click(s, "shopBtn");
		play.Click(s, "shopPanel/item1");
		play.Click(s, "shopPanel/buyBtn");
		play.Click(s, "cancelBtn");
		play.Wait(20);
		// Cancel starts a countdown screen. The game stays paused during it, and no housead clone
		// is made.
		Assert.NotNull(Play.Open<BackToGameScreen>());
		Assert.Null(GameObject.Find("housead(Clone)"));
		Assert.True(G.paused);
		// No shop during the countdown.
		play.Click(Play.Open<IngameScreen>(), "shopBtn");
		play.Wait(20);
		Assert.Null(Play.Open<Shop2Screen>());
		// Polls up to 100 frames for the countdown to end.
		for (int i = 0; i < 10 && Play.Open<BackToGameScreen>() != null; i++) play.Wait(10);
		Assert.Null(Play.Open<BackToGameScreen>());
		Assert.False(G.paused);
		Assert.Equal(12, G.hero.metaHero.metaWeapon.waitBetweenShot);
		Assert.EndsWith("$10", G.ingame.cashTxt.text);
	}

	[Fact]
	public void ShopIsRefusedWhileABossDies()
	{
		Play play = new Play("shop-boss").StartRun();
		// The hero is kept alive meanwhile.
		void Until(System.Func<bool> done) { for (int f = 0; !done(); f++) { Assert.True(f < 4000, "timed out"); G.hero.hp = 3; play.Wait(1); } }
		LevelEvent1 ev = G.levelEventManager.GetCurrentLevelEvent() as LevelEvent1;
		// A counter of 49 leaves the first boss one kill away.
		ev.metaBossSpawn.upgradeValue = 49;
		Boss b = null;
		// The condition assigns b, so when the wait ends b holds a boss whose intro is over.
		Until(() => G.enemyManager.GetNbActiveById(SK_EnemyFactory.ID_BOSS1) > 0 && !(b = G.enemyManager.GetActiveById(SK_EnemyFactory.ID_BOSS1)[0] as Boss).intro);
		// With one hp left, the hero's shots bring the boss into its dying state.
		b.hp = 1;
		Until(() => b.isDying);
		play.Click(Play.Open<IngameScreen>(), "shopBtn");
		play.Wait(20);
		// The shop button is refused while the boss dies, and the game does not pause.
		Assert.Null(Play.Open<Shop2Screen>());
		Assert.False(G.paused);
	}
}
