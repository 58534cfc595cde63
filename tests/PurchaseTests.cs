/*
 * Checks paid items. The first test opens the store directly and checks that a gold pack is
 * credited, and written to the prefs, only while Unibiller.paid is set. The second test puts
 * saleitem, tk2dButton and saleone on bare GameObjects, steps PlayerLoop frames itself, and
 * catches a refused purchase through Unibiller.onPurchaseFailed. Both static hooks are set back in
 * finally blocks, so later tests do not see them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PurchaseTests
{
	[Fact]
	public void GoldPackIsCreditedAndSavedOnlyWhenPaid()
	{
		Play play = new Play("purchase");
		// MARKET_PREMIUM hides GameOverScreen's storeBtn and the shop's extraBtn/plusBtn, so no click
		// reaches the extras: the test opens the store as GameOverScreen.onStore does.
		Assert.False(SK_VersionInfo.HasMTX());
		StoreScreen store = OpenStore(play);
		int gold = SK_GameProgress.getgameProgess().goldTotal;

		// Unpaid, the purchase only shows the loading clip: gold is unchanged and the prefs file
		// is not even created.
		play.Click(store, "extraPanel/buy2Btn");
		Assert.True(store.loadingMc.visible);
		Assert.Equal(gold, SK_GameProgress.getgameProgess().goldTotal);
		Assert.False(File.Exists(play.prefs));

		// Closing and reopening gives a store with the loading clip gone.
		play.Click(store, "cancelBtn");
		store = OpenStore(play);
		Unibiller.paid = true;
		try { play.Click(store, "extraPanel/buy2Btn"); }
		finally { Unibiller.paid = false; }
		Assert.True(ExternalAPIManager.getpremiumAPI().IsLastItemPurchased(MetaExternalItemEnum.GOLD_2));
		Assert.NotNull(Play.Open<QuestionBoxScreen>());
		Assert.True(store.extraPanel.visible);
		// The pack adds 500, shows at once in the points text, and the question box reports the
		// purchase.
		Assert.Equal("$" + (gold + 500), store.ptsTxt.text);

		// The restart shows that the 500 were saved, not only shown.
		play.Restart();
		Assert.Equal(gold + 500, SK_GameProgress.getgameProgess().goldTotal);
	}

	[Fact]
	public void SaleItemStoresItsRewardsAndStartsAPurchaseAndSaleOneClosesOnItsButton()
	{
		// This test uses its own prefs file and resets the loop directly, without building a Play.
		string prefs = Path.Combine(Path.GetTempPath(), "game-test-sale.prefs");
		File.Delete(prefs);
		Environment.SetEnvironmentVariable("GAME_PREFS", prefs);
		PlayerLoop.Reset();
		string refused = null;
		Action<string> onFailed = id => refused = id;
		Unibiller.onPurchaseFailed += onFailed;
		try
		{
			saleitem item = (saleitem)new GameObject("saleitem").AddComponent(typeof(saleitem));
			item.coins = 500;
			item.diamonds = 20;
			item.IapId = "sale1";
			item.button = (tk2dButton)item.gameObject.AddComponent(typeof(tk2dButton));
			GameObject popup = new GameObject("saleone"), housead = new GameObject("housead");
			saleone one = (saleone)popup.AddComponent(typeof(saleone));
			one.ButtonClose = (tk2dButton)popup.AddComponent(typeof(tk2dButton));
			// The first frame starts the components. After it the housead object is gone, and a
			// destroyed Unity object converts to false.
			PlayerLoop.Frame();
			Assert.False(housead);

			item.button.SimulatePress();
			PlayerLoop.Frame();
			// The press starts a purchase of sale1, which is refused because Unibiller.paid is
			// false. The item's coins and diamonds are stored under the prefs keys as spelled here
			// all the same.
			Assert.Equal("sale1", refused);
			Assert.Equal(500, PlayerPrefs.GetInt("salecoins"));
			Assert.Equal(20, PlayerPrefs.GetInt("saledaimonds"));

			one.ButtonClose.SimulatePress();
			PlayerLoop.Frame();
			// The close button destroys the popup's own GameObject.
			Assert.False(popup);
			Assert.Empty(PlayerLoop.exceptions);
		}
		finally { Unibiller.onPurchaseFailed -= onFailed; }
	}

	private static StoreScreen OpenStore(Play play)
	{
		// Shows the store by its screen id and waits 15 frames for it to open.
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_STORE_SCREEN);
		play.Wait(15);
		return Play.Open<StoreScreen>();
	}
}
