using System;

/// <summary>
/// A product sold through the store, with its product id on each market.
/// </summary>
[Serializable]
public class MetaExternalPremiumItem
{
	private string _appStoreId;
	private string _amazonId;
	private string _googlePlayId;

	public MetaExternalPremiumItem(string appStoreId, string amazonId, string googlePlayId)
	{
		_appStoreId = appStoreId;
		_amazonId = amazonId;
		_googlePlayId = googlePlayId;
	}

	/// <summary>
	/// The product id for the market this build targets (SK_VersionInfo.marketTarget); the premium
	/// build uses the App Store id.
	/// </summary>
	public virtual string productId
	{
		get
		{
			if (SK_VersionInfo.marketTarget == SK_VersionInfo.MARKET_GOOGLE_PLAY)
				return _googlePlayId;
			if (SK_VersionInfo.marketTarget == SK_VersionInfo.MARKET_AMAZON)
				return _amazonId;
			return _appStoreId;
		}
	}
}
