using System;

/// <summary>
/// The store. ShowItem hands the purchase to the billing plug-in (Unibiller); when it answers
/// paid, the item becomes the last item purchased and MainGame is told (its
/// onItemPurchasedSuccess credits the gold); when it answers unpaid, no item counts as purchased
/// and nothing is credited.
/// </summary>
public class ExternalPremiumAPI
{
	private bool _connected;
	private bool _barVisible;
	private Callback _barCallback;
	private MetaExternalPremiumItem _pendingItem;
	private MetaExternalPremiumItem _lastItemPurchased;

	public ExternalPremiumAPI()
	{
		Unibiller.onPurchaseComplete += onPurchaseComplete;
		Unibiller.onPurchaseFailed += onPurchaseFailed;
		_connected = true;
	}

	/// <summary>
	/// True once the store answers are hooked up.
	/// </summary>
	public virtual bool getconnected()
	{
		return _connected;
	}

	/// <summary>
	/// Starts buying item m. Only one purchase waits at a time: a new one replaces the one still
	/// waiting.
	/// </summary>
	public virtual void ShowItem(MetaExternalPremiumItem m)
	{
		_pendingItem = m;
		Unibiller.initiatePurchase(m.productId);
	}

	public virtual bool IsLastItemPurchased(MetaExternalPremiumItem m)
	{
		return m != null && _lastItemPurchased == m;
	}

	/// <summary>
	/// The store's balance bar: shown over the shop's extras tab. The callback is kept for the bar's
	/// own buttons.
	/// </summary>
	public virtual void ShowBar(Callback c)
	{
		_barVisible = true;
		_barCallback = c;
	}

	public virtual void HideBar()
	{
		_barVisible = false;
		_barCallback = null;
	}

	private void onPurchaseComplete(string productId)
	{
		// Answers for purchases started elsewhere (the sale pop-ups) are not ours.
		if (_pendingItem == null || _pendingItem.productId != productId)
			return;
		_lastItemPurchased = _pendingItem;
		_pendingItem = null;
		if (MainGame.instance != null)
			MainGame.instance.OnPurchaseSucceeded();
	}

	private void onPurchaseFailed(string productId)
	{
		if (_pendingItem == null || _pendingItem.productId != productId)
			return;
		_pendingItem = null;
		_lastItemPurchased = null;
	}
}
