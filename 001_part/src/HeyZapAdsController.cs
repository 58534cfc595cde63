/*
 * Adapts the HeyZap SDK to IAdsController and starts the SDK on each construction. Each
 * Showinterstitial call installs a display listener that turns the SDK's ad-state strings into the
 * caller's success or failure callback.
 */
using UnityEngine;

public class HeyZapAdsController : IAdsController
{
	private Callback _success;
	private Callback _error;
	public HeyZapAdsController()
	{
		HeyzapAds.start(HeyzapAds.FLAG_NO_OPTIONS);
	}
	public virtual void Connect(MovieClip root, Callback success, Callback error){
		if(success != null) success.DoCallback();
	}
	public virtual bool getconnected (  )
	{
		return true;
	}
	
	public virtual string getnameOfSystem (  )
	{
		return "heyzap";
	}
	public virtual void Showinterstitial(Callback success , Callback failed){
		_success = success;
		_error = failed;
		// The listener is replaced on every call, so state events always reach the latest
		// callbacks. States other than the three checked below are only logged.
		HeyzapAds.setDisplayListener(delegate( string adState )
		{
			Debug.Log("HeyZap adState : " + adState);
			if(adState == "show"){
				onFinishInterstitial();
			}
			if(adState == "failed"){
				onFailInterstitial();
			}
			if(adState == "fetch_failed"){
				onFailInterstitial();
			}
		} );
		HZInterstitialAd.show("default");
	}
	
	
	private void onFailInterstitial(){
		Debug.Log("Heyzap : Fail to load interstitial");
		if(_error != null)
			_error.DoCallback();
	}
	private void onFinishInterstitial(){
		Debug.Log("Heyzap : Ads Success");
		if(_success != null)
			_success.DoCallback();
	}
}
