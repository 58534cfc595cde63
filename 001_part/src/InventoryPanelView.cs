/*
 * Runs the inventory panel. It wraps a HeroShipDetailsView on the same visual, lets the player
 * pick one of five equipped-item buttons, and sells the picked item. Each button press goes
 * through SelectEquipped, which marks the button in a ButtonSelectGroup and then refreshes.
 * Refresh looks up the ShopItemView for the selected button and hands its item to the details
 * view. Pressing the ship icon clears the selection, and Destroy removes the listeners that the
 * constructor added.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class InventoryPanelView : ObjectGroupView
{
	private HeroShipDetailsView _heroDetails;
	
	/// <summary>
	/// Tracks which equipped-item button is selected; both Refresh and onSell read its
	/// selectedButton.
	/// </summary>
	ButtonSelectGroup _btnGroup;
	
	public InventoryPanelView(MovieClip visual, SK_Screen screen) : base(visual) {
		
		_btnGroup = new ButtonSelectGroup();
		
		// Shares this panel's visual, so its named children are looked up in the same clip.
		_heroDetails = new HeroShipDetailsView(visual);
		
		_heroDetails.itemequipped0.addEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped0);
		
		_heroDetails.itemequipped1.addEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped1);
		
		_heroDetails.itemequipped2.addEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped2);
		
		_heroDetails.itemequipped3.addEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped3);
		
		_heroDetails.itemequipped4.addEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped4);
		
		screen.InitOkBtn(_heroDetails.itemequipped0);
		screen.InitOkBtn(_heroDetails.itemequipped1);
		screen.InitOkBtn(_heroDetails.itemequipped2);
		screen.InitOkBtn(_heroDetails.itemequipped3);
		screen.InitOkBtn(_heroDetails.itemequipped4);
		
		// Refresh and onSell find the selected slot's view with GetViewFromVisual, so the slot
		// views are added to this group here.
		AddView(_heroDetails.itemEquipped0View);
		AddView(_heroDetails.itemEquipped1View);
		AddView(_heroDetails.itemEquipped2View);
		AddView(_heroDetails.itemEquipped3View);
		AddView(_heroDetails.itemEquipped4View);
		
		_heroDetails.sellBtn.addEventListener(MouseEvent.MOUSE_DOWN, onSell);
		
		_btnGroup.AddButton(_heroDetails.itemequipped0);
		_btnGroup.AddButton(_heroDetails.itemequipped1);
		_btnGroup.AddButton(_heroDetails.itemequipped2);
		_btnGroup.AddButton(_heroDetails.itemequipped3);
		_btnGroup.AddButton(_heroDetails.itemequipped4);
		
		// Pressing the ship icon on mouse down clears the selection.
		shipIcon.addEventListener(MouseEvent.MOUSE_DOWN, onShipIcon);
		
	}
	
	/// <summary>
	/// Undoes each listener the constructor added, then destroys the details view.
	/// </summary>
	public override void Destroy()
	{
		base.Destroy();
		
		_heroDetails.itemequipped0.removeEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped0);
		
		_heroDetails.itemequipped1.removeEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped1);
		
		_heroDetails.itemequipped2.removeEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped2);
		
		_heroDetails.itemequipped3.removeEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped3);
		
		_heroDetails.itemequipped4.removeEventListener(MouseEvent.MOUSE_DOWN, onSelectEquipped4);
		
		_heroDetails.sellBtn.removeEventListener(MouseEvent.MOUSE_DOWN, onSell);
		
		_heroDetails.Destroy();
		
		shipIcon.removeEventListener(MouseEvent.MOUSE_DOWN, onShipIcon);
	}
	
	/// <summary>
	/// There is one handler per slot because Destroy removes each listener by passing its own
	/// delegate.
	/// </summary>
	void onSelectEquipped0(MouseEvent e) {
		SelectEquipped(_heroDetails.itemequipped0);
	}
	
	void onSelectEquipped1(MouseEvent e) {
		SelectEquipped(_heroDetails.itemequipped1);
	}
	
	void onSelectEquipped2(MouseEvent e) {
		SelectEquipped(_heroDetails.itemequipped2);
	}
	
	void onSelectEquipped3(MouseEvent e) {
		SelectEquipped(_heroDetails.itemequipped3);
	}
	
	void onSelectEquipped4(MouseEvent e) {
		SelectEquipped(_heroDetails.itemequipped4);
	}
	
	void onSelect() {
		Refresh();
	}
	
	void onSell(MouseEvent e) {
		
		// If no button is selected, or no view matches it, nothing is sold, but the panel still
		// refreshes.
		ShopItemView view = GetViewFromVisual(_btnGroup.selectedButton) as ShopItemView;
		if (view != null)
			Sell(view.metaItem);
		
		Refresh();
		
	}
	
	void SelectEquipped(ButtonSelect button) {
		_btnGroup.SelectButton(button);
		
		Refresh();
	}
	
	void Sell(MetaShopItem m) {
		MetaHeroProgress meta = SK_Game.instance.metaHero;
		
		// The flash and the sound play only when meta.Sell reports success.
		if (meta.Sell(m)) {
			
			ScreenManager.getinstance().CreateFlashScreen(0xffffff, 5);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BUY);
		}
	}
	
	/// <summary>
	/// Clearing the group makes Refresh pass null to the details view, which switches it back to
	/// the ship stats.
	/// </summary>
	void onShipIcon(MouseEvent @event) {
		_btnGroup.Deselect();
		Refresh();
	}
	
	public override void Refresh()
	{
		base.Refresh();
		
		// The details view gets a value on every refresh, null when nothing is selected, before it
		// redraws.
		ShopItemView view = GetViewFromVisual(_btnGroup.selectedButton) as ShopItemView;
		if (view != null)
			_heroDetails.SetMetaShopItem(view.metaItem);
		else 
			_heroDetails.SetMetaShopItem(null);
		
		_heroDetails.Refresh();
		
		MetaHeroProgress meta = SK_Game.instance.metaHero;
		
		// The ship icon frame is the ship level itself, unlike the upgrade bars, which add one.
		shipIcon.gotoAndStop(meta.ship.crntLevel);
	}

	
	public virtual MovieClip shipIcon { get { return visual.getChildByName("shipIcon") as MovieClip; } }
	
}
