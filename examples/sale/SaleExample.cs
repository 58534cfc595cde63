// Plays Unity's part for 002_part's sale components: a GameObject with each component, its
// inspector fields set, Start run by the player loop, then a press of its tk2d button.
using System;
using UnityEngine;

public static class SaleExample
{
	public static void Main()
	{
		PlayerLoop.Reset();
		Unibiller.onPurchaseFailed += id => Console.WriteLine("purchase refused: " + id);
		Unibiller.onPurchaseComplete += id => Console.WriteLine("purchase completed: " + id);

		GameObject item = new GameObject("saleitem");
		saleitem sale = (saleitem)item.AddComponent(typeof(saleitem));
		sale.coins = 500;
		sale.diamonds = 20;
		sale.IapId = "com.game.sale1";
		sale.button = (tk2dButton)item.AddComponent(typeof(tk2dButton));

		GameObject popup = new GameObject("saleone");
		saleone one = (saleone)popup.AddComponent(typeof(saleone));
		one.countdown = (tk2dTextMesh)popup.AddComponent(typeof(tk2dTextMesh));
		one.ButtonClose = (tk2dButton)popup.AddComponent(typeof(tk2dButton));

		PlayerLoop.Frame();
		sale.button.SimulatePress();
		Console.WriteLine("salecoins = " + PlayerPrefs.GetInt("salecoins") + ", saledaimonds = " + PlayerPrefs.GetInt("saledaimonds"));

		one.ButtonClose.SimulatePress();
		PlayerLoop.Frame();
		Console.WriteLine("sale popup " + (popup ? "still open" : "destroyed"));
	}
}
