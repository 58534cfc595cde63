/*
 * Shows the description and price of one shop item and buys it when buyBtn is pressed. The item is
 * set with SetMetaItem, which must be called before Refresh or a buy.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class ShopItemDetailsView : ObjectView
{
	private MetaShopItem _metaItem;
	
	
	public ShopItemDetailsView(MovieClip visual) : base(visual)
	{
		buyBtn.addEventListener(MouseEvent.MOUSE_DOWN, onBuy);
		
	}
	
	/// <summary>
	/// Buying reads _metaItem, so SetMetaItem must have been called first. The flash and sound
	/// follow only a successful Buy2.
	/// </summary>
	void onBuy(MouseEvent @event) {
		
		MetaHeroProgress meta = SK_Game.instance.metaHero;
		if (meta.Buy2(_metaItem.modelItem))
		{
			ScreenManager.getinstance().CreateFlashScreen(0xffffff, 5);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BUY);
		}
	}
	
	public virtual void SetMetaItem(MetaShopItem m)
	{
		_metaItem = m;
	}
	
	public override void Refresh()
	{
		base.Refresh();
		
		// With no item, or an item with no model, the whole view is hidden and nothing else is
		// updated.
		if (_metaItem == null || _metaItem.modelItem == null)
		{
			this.visual.visible = false;
			return;
		}
		else
			this.visual.visible = true;
		
		descTxt.text = _metaItem.modelItem.descStr;
		costTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_COST) + ": $" + _metaItem.modelItem.cost;
		
		// The price is black when the hero can afford the item and dark red when not.
		if (metaHero.EnoughMoney2(_metaItem.modelItem))
			costTxt.textColor = 0x000000;
		else
			costTxt.textColor = 0xaa0000;
	}
	
	public virtual MetaHeroProgress metaHero { get { return SK_Game.instance.metaHero; } }

	public virtual TextField descTxt { get { return this.shopItemDetailsVisual.getChildByName("descTxt") as TextField; } }

	public virtual MovieClip shopItemDetailsVisual { get { return visual.getChildByName("shopItemDetailsVisual") as MovieClip; } }

	public virtual TextField costTxt { get { return visual.getChildByName("costTxt") as TextField; } }
	
	public virtual MovieClip buyBtn { get { return visual.getChildByName("buyBtn") as MovieClip; } }
}
