/*
 * Drives a panel of five premium gold purchase buttons inside a Shop2Screen. The constructor wires
 * each button's MOUSE_DOWN to a handler that passes a fixed item constant to Buy, and it nudges
 * each button's cost text and an optional child sideways. Refresh sets each button's icon frame
 * and a constant price label. Buy hands the item to the premium API and then notifies the owning
 * shop.
 */
using System;
using UnityEngine;

[Serializable]
public class ExtraPanelView : ObjectView
{
	private Shop2Screen _shop;

	public virtual MetaHeroProgress metaHero
	{
		get
		{
			return SK_Game.instance.metaHero;
		}
	}

	public virtual MovieClip buy1Btn
	{
		get
		{
			return (visual.getChildByName("buy1Btn") as MovieClip);
		}
	}

	public virtual MovieClip buy2Btn
	{
		get
		{
			return (visual.getChildByName("buy2Btn") as MovieClip);
		}
	}

	public virtual MovieClip buy3Btn
	{
		get
		{
			return (visual.getChildByName("buy3Btn") as MovieClip);
		}
	}

	public virtual MovieClip buy4Btn
	{
		get
		{
			return (visual.getChildByName("buy4Btn") as MovieClip);
		}
	}

	public virtual MovieClip buy5Btn
	{
		get
		{
			return (visual.getChildByName("buy5Btn") as MovieClip);
		}
	}

	public virtual TextField AUTO_5
	{
		get
		{
			return (visual.getChildByName("AUTO_5") as TextField);
		}
	}

	public ExtraPanelView(MovieClip visual, Shop2Screen shop) : base(visual)
	{
		ExtraPanelView extraPanelView = this;
		// The shop is kept so that Buy can call its OnBuy after each purchase request.
		this._shop = shop;
		buy1Btn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBuy1));
		buy2Btn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBuy2));
		buy3Btn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBuy3));
		buy4Btn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBuy4));
		buy5Btn.addEventListener(MouseEvent.MOUSE_DOWN, new js_event(this.onBuy5));
		// These offsets are relative to the positions in the visual, so building a second view
		// over the same MovieClip shifts the labels again; the fifth button moves the opposite way
		// from the other four.
		GetCostTxt(buy1Btn).x -= 10;
		GetCostTxt(buy2Btn).x -= 10;
		GetCostTxt(buy3Btn).x -= 10;
		GetCostTxt(buy4Btn).x -= 10;
		GetCostTxt(buy5Btn).x += 20;
		extraPanelView.LazyAdjust(buy1Btn, -10);
		extraPanelView.LazyAdjust(buy2Btn, -10);
		extraPanelView.LazyAdjust(buy3Btn, -10);
		extraPanelView.LazyAdjust(buy4Btn, -10);
		extraPanelView.LazyAdjust(buy5Btn, 8);
	}

	/// <summary>
	/// Shifts the child with that class name by x pixels; a button without that child is left
	/// untouched instead of throwing.
	/// </summary>
	private void LazyAdjust(DisplayObjectContainer d, int x)
	{
		DisplayObject displayObject = d.getChildByClassName("FF_INTERFACES_SYMBOL_140");
		if (displayObject != null)
		{
			displayObject.x += x;
		}
	}

	private void onBuy1(MouseEvent @event)
	{
		Buy(MetaExternalItemEnum.GOLD_1);
	}

	private void onBuy2(MouseEvent @event)
	{
		Buy(MetaExternalItemEnum.GOLD_2);
	}

	private void onBuy3(MouseEvent @event)
	{
		Buy(MetaExternalItemEnum.GOLD_3);
	}

	private void onBuy4(MouseEvent @event)
	{
		Buy(MetaExternalItemEnum.GOLD_4);
	}

	private void onBuy5(MouseEvent @event)
	{
		Buy(MetaExternalItemEnum.GOLD_5);
	}

	/// <summary>
	/// OnBuy runs as soon as ShowItem returns, without checking any result from it.
	/// </summary>
	public virtual void Buy(MetaExternalPremiumItem m)
	{
		ExternalAPIManager.getpremiumAPI().ShowItem(m);
		_shop.OnBuy();
	}

	public virtual MovieClip GetIcon(MovieClip m)
	{
		return (m.getChildByName("icons") as MovieClip);
	}

	public virtual TextField GetCostTxt(MovieClip m)
	{
		return (m.getChildByName("costTxt") as TextField);
	}

	public override void Refresh()
	{
		base.Refresh();
		// Button n shows icon frame n, so the frame order in the symbol must match the button
		// order; the price labels below are constant strings, not read from item data.
		GetIcon(buy1Btn).gotoAndStop(1);
		GetIcon(buy2Btn).gotoAndStop(2);
		GetIcon(buy3Btn).gotoAndStop(3);
		GetIcon(buy4Btn).gotoAndStop(4);
		GetIcon(buy5Btn).gotoAndStop(5);
		GetCostTxt(buy1Btn).text = "+$200";
		GetCostTxt(buy2Btn).text = "+$500";
		GetCostTxt(buy3Btn).text = "+$1250";
		GetCostTxt(buy4Btn).text = "+$2000";
		GetCostTxt(buy5Btn).text = "+$5000 !";
	}

	private void onFailed()
	{
		FF_Main.ShowMsgBox(SK_TextFactory.ID_INAPP_FAILED);
		_shop.Refresh();
	}
}
