/*
 * Puts a shop item grid and a details view on one visual. The grid is filled from
 * MetaShopItem.GetShopInv. Each selection refreshes this panel, which hides owned or empty items
 * and shows the details of the selected one.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class ShopPanelView : ObjectView
{
	private ShopItemDetailsView _details;
	private ShopItemGroupView _inv;
	
	public ShopPanelView(MovieClip visual, SK_Screen screen) : base(visual)
	{
		_details = new ShopItemDetailsView(visual);
		
		screen.InitOkBtn(_details.buyBtn);
		
		_inv = new ShopItemGroupView(visual, screen);
		_inv.SetMetaItems(MetaShopItem.GetShopInv());
		
		_inv.selectCallback = new Callback(onSelect, this, null);
	}
	
	void onSelect () {
		Refresh();
	}
	
	public override void Refresh()
	{
		base.Refresh();
		
		_inv.Refresh();
		
		// An empty or already owned selection is hidden here, which is what the check inside the
		// loop below reads.
		if (_inv.selectedView.metaItem == null || _inv.selectedView.metaItem.modelItem.isOwned)
			_inv.selectedView.visual.visible = false;
		
		for (int i = 0; i < _inv.views.length; ++i) {
			ShopItemView v = _inv.views[i] as ShopItemView;
			
			// A slot shows only when it holds an item the player does not own yet.
			v.visual.visible = v.metaItem != null && !v.metaItem.modelItem.isOwned;
			
			if (!_inv.selectedView.visual.visible)
				_inv.btnGroup.SelectButton(v.visual as ButtonSelect);
		}
		
		// The details always follow the grid's selection as it stands after the loop.
		_details.SetMetaItem(_inv.selectedView.metaItem);
		_details.Refresh();
	}

	public virtual ShopItemDetailsView details { get { return _details; } }

	public virtual ShopItemGroupView inv { get { return _inv; } }

	
}
