/*
 * Builds a selectable grid from children named item0, item1 and so on, one ShopItemView each, and
 * fills them from the array passed to SetMetaItems. Selecting a button marks it in the group,
 * fires selectCallback and then refreshes. Roll-over passes the hovered item to an optional
 * callback, and roll-out fires another.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class ShopItemGroupView : ObjectGroupView
{
	private ButtonSelectGroup _btnGroup;
	
	private UnityScript.Lang.Array _metaItems;
	private Callback _selectCallback;
	private Callback _onRollOver;
	private Callback _onRollOut;
	
	public ShopItemGroupView(MovieClip visual, SK_Screen screen) : base(visual) {
		
		// The scan stops at the first missing index, so buttons must be numbered without gaps:
		// with item0, item1 and item3, only two views are built.
		int i = 0;
		
		ButtonSelect visualChild = GetVisual(i);
		
		_btnGroup = new ButtonSelectGroup();
		
		while (visualChild != null)
		{
			AddView(new ShopItemView(visualChild));
			
			_btnGroup.AddButton(visualChild);
			screen.InitOkBtn(visualChild);
			
			visualChild.addEventListener(MouseEvent.MOUSE_DOWN, onSelect);
			
			++i;
			
			visualChild = GetVisual(i);
		}
		
		
	}

	
	protected override void OnRollOverView(ObjectView v) {
		base.OnRollOverView(v);
		
		// The hovered view's item is passed as a one-element parameter array.
		if (_onRollOver != null)
			_onRollOver.DoCallbackWithParams(new UnityScript.Lang.Array(new MetaShopItem[1] { (v as ShopItemView).metaItem }));
	}
	
	protected override void OnRollOutView(ObjectView v) {
		base.OnRollOutView(v);
		
		if (_onRollOut != null)
			_onRollOut.DoCallback();
	}
	
	void onSelect(MouseEvent @event) {
		Select(@event.target as ButtonSelect);
	}
	
	public virtual void Select(ButtonSelect b) {
		
		_btnGroup.SelectButton(b);
		
		if (_selectCallback != null)
			_selectCallback.DoCallback();
			
		Refresh();
	}
	
	
	/// <summary>
	/// Setting the items selects the first button, which also fires selectCallback and refreshes
	/// the grid.
	/// </summary>
	public virtual void SetMetaItems (UnityScript.Lang.Array m) {
		_metaItems = m;
		
		Select(_btnGroup.GetButton(0));
	}
	
	
	public virtual ShopItemView selectedView { get { return GetViewFromVisual(_btnGroup.selectedButton) as ShopItemView; } }
	
	public override void Refresh()
	{
		// View i shows item i, and views past the end of the array get null: 5 items for 8 views
		// leave views 5 to 7 empty. With no array set, the views keep their current items.
		if (_metaItems != null)
		{
			for (int i = 0; i < views.length; ++i)
			{
				ShopItemView v = views[i] as ShopItemView;
				
				if (i < _metaItems.length)
					v.SetMetaItem(_metaItems[i] as MetaShopItem);
				else
					v.SetMetaItem(null);
			}
		}
		
		base.Refresh();
	}
	
	public virtual ButtonSelect GetVisual (int i) {
		return visual.getChildByName("item" + i) as ButtonSelect;
	}

	
	public virtual  Callback selectCallback { get { return _selectCallback; } set { _selectCallback = value; } }
	public virtual ButtonSelectGroup btnGroup { get { return _btnGroup; } }
	public virtual  Callback onRollOver { get { return _onRollOver; } set { _onRollOver = value; } }
	public virtual  Callback onRollOut { get { return _onRollOut; } set { _onRollOut = value; } }
}
