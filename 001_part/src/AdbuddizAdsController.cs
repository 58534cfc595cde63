/*
 * Adapts the AdBuddiz SDK to IAdsController. It reports itself connected at once. Showinterstitial
 * holds the caller's callbacks until a listener event says the ad was shown or failed to load.
 */
using UnityEngine;

public class AdbuddizAdsController : IAdsController
{
	private AdBuddizListener _adBuddizListener;
	private Callback _success;
	private Callback _error;
	public AdbuddizAdsController()
	{
		GameObject listenerHost = new GameObject("AdbuddizAndroidManager");
		_adBuddizListener = listenerHost.AddComponent(typeof(AdBuddizListener)) as AdBuddizListener;
		// These events are static, so each constructed instance adds its own pair of handlers.
		// Each instance keeps only the callbacks from its most recent Showinterstitial call.
		AdBuddizListener.didFailToLoadInterstitialEvent += onFailInterstitial;
		AdBuddizListener.didShowInterstitialEvent += onFinishInterstitial;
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
		return "adbudiz";
	}
	public virtual void Showinterstitial(Callback success , Callback failed){
		_success = success;
		_error = failed;
		AdBuddizBinding.showAd();
	}
	
	
	private void onFailInterstitial(){
		Debug.Log("Fail to load interstitial");
		if(_error != null)
			_error.DoCallback();
	}
	private void onFinishInterstitial(){
		if(_success != null)
			_success.DoCallback();
	}
}
