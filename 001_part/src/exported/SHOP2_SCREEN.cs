// Placeholder art: the shop, blank, no pictures; only the children Shop2Screen and its panel views look up.
using System;

public class SHOP2_SCREEN : FlashAnimation
{
	public SHOP2_SCREEN()
	{
		totalFrames = 20;
		Placeholder.Add(this, new ButtonSelect(), "inventoryBtn", 40, 20, 160, 50, 2);
		Placeholder.Add(this, new ButtonSelect(), "shopBtn", 210, 20, 160, 50, 2);
		Placeholder.Add(this, new ButtonSelect(), "shipBtn", 380, 20, 160, 50, 2);
		Placeholder.Add(this, new ButtonSelect(), "extraBtn", 550, 20, 160, 50, 2);
		Placeholder.Clip(this, "plusBtn", 720, 20, 50, 50);
		Placeholder.Text(this, "ptsTxt", 780, 25, 140, 40);
		// The four panels share the area below the tabs; one is shown at a time.
		InventoryPanel(Placeholder.Clip(this, "inventoryPanel", 40, 90, 880, 460));
		ShopPanel(Placeholder.Clip(this, "shopPanel", 40, 90, 880, 460));
		ShipPanel(Placeholder.Clip(this, "shipPanel", 40, 90, 880, 460));
		ExtraPanel(Placeholder.Clip(this, "extraPanel", 40, 90, 880, 460));
		Placeholder.Clip(this, "loadingMc", 420, 280, 120, 60);
		Placeholder.Clip(this, "optionsBtn", 40, 570, 140, 50);
		Placeholder.Clip(this, "cancelBtn", 780, 570, 140, 50);
	}

	private static void InventoryPanel(MovieClip p)
	{
		// One frame per ship level.
		Placeholder.Clip(p, "shipIcon", 20, 20, 200, 150, 7);
		for (int i = 1; i < 5; i++)
			Placeholder.Clip(p, "itemSlot" + i, 240 + i * 90, 20, 80, 80);
		for (int i = 0; i < 5; i++)
			ItemButton(p, "itemequipped" + i, 240 + i * 90, 20);
		Placeholder.Add(p, new ButtonSelect(), "sellBtn", 240, 120, 140, 50, 2);
		Placeholder.Text(p, "costTxt", 400, 125, 160, 40);
		MovieClip details = Placeholder.Clip(p, "shopItemDetailsVisual", 240, 190, 400, 150);
		Placeholder.Text(details, "descTxt", 0, 0, 400, 150);
		MovieClip stats = Placeholder.Clip(p, "shipStats", 240, 190, 200, 190);
		string[] bars = { "weaponUpgradeBar", "defUpgradeBar", "speedUupgradeBar", "lootUpgradeBar", "magnetUpgradeBar" };
		for (int i = 0; i < bars.Length; i++)
			Placeholder.Clip(stats, bars[i], 0, i * 40, 200, 30, 10);
	}

	private static void ShopPanel(MovieClip p)
	{
		// One button per shop item (20), 5 by 4.
		for (int i = 0; i < 20; i++)
			ItemButton(p, "item" + i, 20 + (i % 5) * 80, 20 + (i / 5) * 80);
		MovieClip details = Placeholder.Clip(p, "shopItemDetailsVisual", 480, 20, 360, 180);
		Placeholder.Text(details, "descTxt", 0, 0, 360, 180);
		Placeholder.Text(p, "costTxt", 480, 210, 240, 40);
		Placeholder.Clip(p, "buyBtn", 480, 260, 140, 50);
	}

	private static void ShipPanel(MovieClip p)
	{
		// One frame per ship level, plus one.
		Placeholder.Clip(p, "shipIcon", 20, 20, 200, 150, 7);
		MovieClip lvlBar = Placeholder.Clip(p, "lvlBar", 20, 200, 306, 20);
		Placeholder.Clip(lvlBar, "bar", 0, 0, 300, 20);
		Placeholder.Clip(lvlBar, "barEdge", 300, 0, 6, 20);
		Placeholder.Text(p, "costTxt", 20, 240, 300, 40);
		Placeholder.Add(p, new ButtonSelect(), "buyBtn", 20, 300, 160, 50, 2);
	}

	private static void ExtraPanel(MovieClip p)
	{
		// Five gold packs; icons shows the pack (frames 1 to 5).
		for (int i = 1; i <= 5; i++)
		{
			MovieClip buy = Placeholder.Clip(p, "buy" + i + "Btn", 20 + (i - 1) * 170, 20, 150, 200);
			Placeholder.Clip(buy, "icons", 10, 10, 130, 130, 5);
			Placeholder.Text(buy, "costTxt", 10, 150, 130, 40);
		}
	}

	/// <summary>
	/// An item button: itemIconMc shows the item (one frame per item picture, 21 with the empty one).
	/// </summary>
	private static void ItemButton(MovieClip p, string name, double x, double y)
	{
		ButtonSelect b = Placeholder.Add(p, new ButtonSelect(), name, x, y, 70, 70, 2);
		Placeholder.Clip(b, "itemIconMc", 0, 0, 70, 70, 21);
	}
}
