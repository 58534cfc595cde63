/*
 * Draws one item slot: it shows the icon on the frame the item's model names, or hides the icon
 * when the slot is empty. It greys out unavailable items and turns off mouse input for them.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class ShopItemView : ObjectView
{
	private MetaShopItem _metaItem;
	
	public ShopItemView(MovieClip visual) : base(visual) {
	}
	
	public virtual void SetMetaItem(MetaShopItem m)
	{
		_metaItem = m;
	}
	
	public override void Refresh()
	{
		base.Refresh();
		
		// An empty slot hides only its icon; the slot clip itself keeps its visibility.
		if (_metaItem == null || _metaItem.modelItem == null)
		{
			itemIconMc.visible = false;
		}
		else
		{
			itemIconMc.visible = true;
			itemIconMc.gotoAndStop(_metaItem.modelItem.frame);
			
			// Unavailable items are tinted dark and stop taking mouse input; available ones take it again.
			if (!_metaItem.modelItem.available) {
				
				// Unavailable items get a dark tint and stop taking mouse input; available items
				// get their colour, alpha and mouse input back.
				Utils.SetColor2(visual,0x222222);
				visual.mouseChildren = visual.mouseEnabled = false;
			} else {
				Utils.SetColor(visual);
				visual.alpha = 1;
				visual.mouseEnabled = true;
			}
		}
	}

	public virtual MovieClip itemIconMc { get { return visual.getChildByName("itemIconMc") as MovieClip; } }
	public virtual MetaShopItem metaItem { get { return _metaItem; } }
}
