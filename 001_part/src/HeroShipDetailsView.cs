/*
 * Shows the hero ship panel. It draws five upgrade bars and five equipped-item slots from
 * SK_Game.instance.metaHero, plus either the ship stats or the description and sell cost of one
 * chosen item. The owning panel passes that item in with SetMetaShopItem and then calls Refresh.
 * Refresh reads all hero state again on every call; only the chosen item and the five slot views
 * are kept between calls. Every child clip is looked up by name each time a property is read, so
 * the visual must contain children with these names.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class HeroShipDetailsView : ObjectView
{
	/// <summary>
	/// The item whose sell cost and description are shown; when it is null, Refresh shows the ship
	/// stats instead.
	/// </summary>
	private MetaShopItem _metaShopItem;
	
	/// <summary>
	/// One ShopItemView per equip slot, in the same order as equipSlot0 to equipSlot4 and the
	/// itemequipped children. They are built once and exposed so an owning group view can register
	/// them.
	/// </summary>
	private ShopItemView _itemEquipped0View;
	private ShopItemView _itemEquipped1View;
	private ShopItemView _itemEquipped2View;
	private ShopItemView _itemEquipped3View;
	private ShopItemView _itemEquipped4View;
	
	/// <summary>
	/// The slot views are created once here, so the itemequipped children must already exist in the
	/// visual when this runs.
	/// </summary>
	public HeroShipDetailsView(MovieClip visual) : base(visual)
	{
		_itemEquipped0View = new ShopItemView(this.itemequipped0);
		_itemEquipped1View = new ShopItemView(this.itemequipped1);
		_itemEquipped2View = new ShopItemView(this.itemequipped2);
		_itemEquipped3View = new ShopItemView(this.itemequipped3);
		_itemEquipped4View = new ShopItemView(this.itemequipped4);
	}
	
	public virtual void SetMetaShopItem(MetaShopItem m)
	{
		_metaShopItem = m;
	}
	
	public override void Refresh()
	{
		base.Refresh();
		
		MetaHeroProgress meta = SK_Game.instance.metaHero;
		
		// Bar frames are one-based, so a level shows on frame level + 1: level 0 stops on frame 1,
		// and level 3 on frame 4.
		weaponUpgradeBar.gotoAndStop(meta.weaponDmg + 1);
		defUpgradeBar.gotoAndStop(meta.def + 1);
		speedUupgradeBar.gotoAndStop(meta.speed + 1);
		lootUpgradeBar.gotoAndStop(meta.loot + 1);
		magnetUpgradeBar.gotoAndStop(meta.magnet + 1);
		
		// With an item chosen, the stats panel is hidden and the item's sell cost and description
		// are shown. Without one it is the reverse, the cost text is cleared and the sell button
		// is hidden.
		if (_metaShopItem != null)
		{
			costTxt.text = "$" + _metaShopItem.modelItem.sellCost;
			
			sellBtn.Deselect();
			sellBtn.visible = true;	
			
			shipStats.visible = false;
			shopItemDetailsVisual.visible = true;
			
			descTxt.text = _metaShopItem.modelItem.descStr;
		}
		else
		{
			costTxt.text = string.Empty;
			
			sellBtn.Select();
			sellBtn.visible = false;
			
			shipStats.visible = true;
			shopItemDetailsVisual.visible = false;
			
		}
		
		// Slots are reassigned and refreshed on every call, so items sold or equipped since the
		// last refresh show at once.
		_itemEquipped0View.SetMetaItem(meta.equipSlot0);
		_itemEquipped1View.SetMetaItem(meta.equipSlot1);
		_itemEquipped2View.SetMetaItem(meta.equipSlot2);
		_itemEquipped3View.SetMetaItem(meta.equipSlot3);
		_itemEquipped4View.SetMetaItem(meta.equipSlot4);
		
		_itemEquipped0View.Refresh();
		_itemEquipped1View.Refresh();
		_itemEquipped2View.Refresh();
		_itemEquipped3View.Refresh();
		_itemEquipped4View.Refresh();
		
		// Slot 0 is not touched here. Slot n and its frame show only when the ship level is above
		// n: at level 3, slots 1 and 2 show and slots 3 and 4 are hidden.
		itemSlot1.visible = _itemEquipped1View.visual.visible = meta.ship.crntLevel > 1;
		itemSlot2.visible = _itemEquipped2View.visual.visible = meta.ship.crntLevel > 2;
		itemSlot3.visible = _itemEquipped3View.visual.visible = meta.ship.crntLevel > 3;
		itemSlot4.visible = _itemEquipped4View.visual.visible = meta.ship.crntLevel > 4;
	}

	/// <summary>
	/// Each of these lookups runs on every read, so it returns whatever child the visual holds at
	/// that moment.
	/// </summary>
	public virtual ButtonSelect sellBtn { get { return visual.getChildByName("sellBtn") as ButtonSelect; } }

	public virtual ButtonSelect itemequipped0 { get { return visual.getChildByName("itemequipped0") as ButtonSelect; } }

	public virtual ButtonSelect itemequipped1 { get { return visual.getChildByName("itemequipped1") as ButtonSelect; } }

	public virtual ButtonSelect itemequipped2 { get { return visual.getChildByName("itemequipped2") as ButtonSelect; } }

	public virtual ButtonSelect itemequipped3 { get { return visual.getChildByName("itemequipped3") as ButtonSelect; } }

	public virtual ButtonSelect itemequipped4 { get { return visual.getChildByName("itemequipped4") as ButtonSelect; } }

	public virtual MovieClip itemSlot0 { get { return visual.getChildByName("itemSlot0") as MovieClip; } }

	public virtual MovieClip itemSlot1 { get { return visual.getChildByName("itemSlot1") as MovieClip; } }

	public virtual MovieClip itemSlot2 { get { return visual.getChildByName("itemSlot2") as MovieClip; } }

	public virtual MovieClip itemSlot3 { get { return visual.getChildByName("itemSlot3") as MovieClip; } }

	public virtual MovieClip itemSlot4 { get { return visual.getChildByName("itemSlot4") as MovieClip; } }
	/// <summary>
	/// Found inside shopItemDetailsVisual, not in the root visual.
	/// </summary>
	public virtual TextField descTxt { get { return this.shopItemDetailsVisual.getChildByName("descTxt") as TextField; } }

	public virtual MovieClip shopItemDetailsVisual { get { return visual.getChildByName("shopItemDetailsVisual") as MovieClip; } }

	public virtual MovieClip shipStats { get { return visual.getChildByName("shipStats") as MovieClip; } }

	/// <summary>
	/// The five upgrade bars are children of shipStats, not of the root visual.
	/// </summary>
	public virtual MovieClip weaponUpgradeBar { get { return this.shipStats.getChildByName("weaponUpgradeBar") as MovieClip; } }

	public virtual MovieClip defUpgradeBar { get { return this.shipStats.getChildByName("defUpgradeBar") as MovieClip; } }

	public virtual MovieClip speedUupgradeBar { get { return this.shipStats.getChildByName("speedUupgradeBar") as MovieClip; } }

	public virtual MovieClip lootUpgradeBar { get { return this.shipStats.getChildByName("lootUpgradeBar") as MovieClip; } }

	public virtual MovieClip magnetUpgradeBar { get { return this.shipStats.getChildByName("magnetUpgradeBar") as MovieClip; } }
	
	public virtual TextField costTxt { get { return visual.getChildByName("costTxt") as TextField; } }
	/// <summary>
	/// Exposed so the owning panel can add the slot views to its own group.
	/// </summary>
	public virtual ShopItemView itemEquipped0View { get { return _itemEquipped0View; } }
	public virtual ShopItemView itemEquipped1View { get { return _itemEquipped1View; } }
	public virtual ShopItemView itemEquipped2View { get { return _itemEquipped2View; } }
	public virtual ShopItemView itemEquipped3View { get { return _itemEquipped3View; } }
	public virtual ShopItemView itemEquipped4View { get { return _itemEquipped4View; } }
}
