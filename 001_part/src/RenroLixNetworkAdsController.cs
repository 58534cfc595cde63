/*
 * Rotates interstitial requests across a set of wrapped ad controllers. Construction starts a web
 * request through a helper behaviour, and its completion runs onLoaded. onLoaded activates the
 * controllers named in the reply, or all of them on an error or an "all" reply. Showinterstitial
 * acts only on every showInterstitialBlockMax-th call, then shows the next activated controller
 * after the last one used, and retries a few times on failure. _adsControllerArray must be
 * assigned before the reply arrives.
 */
using UnityEngine;

public class RenroLixNetworkAdsController : IAdsController
{
	private string _packageName;
	public MetaAdsController[] _adsControllerArray;
	
	private GameObject _goSource;
	private RenroLixNetworkSelectBehavior _selectBehavior;
	private string _url;
	private bool _goCreated;
	public int lastNetworkShownIndex;
	public int errorInARow;
	
	public int showInterstitialBlock;
	public int showInterstitialBlockMax;

	/// <summary>
	/// Lets a C# delegate act as a Boo.Lang.ICallable, so it can be wrapped in a Callback.
	/// </summary>
	private class MethodCallable : Boo.Lang.ICallable
	{
		private System.Func<object[], object> _method;
		public MethodCallable(System.Func<object[], object> method){
			_method = method;
		}
		public object Call(object[] args){
			return _method(args);
		}
	}

	public RenroLixNetworkAdsController(string network , string packageName , string deviceId) {
		Debug.Log("Timer Created");
		errorInARow = 0;
		lastNetworkShownIndex = -1;
		_goCreated = false;
		_packageName = packageName;
		
		if(!_goCreated){
			_goSource = new GameObject("RenroLixNetworkSelectBehavior");
			_selectBehavior = (RenroLixNetworkSelectBehavior)_goSource.AddComponent(typeof(RenroLixNetworkSelectBehavior));
			_goCreated = true;
			_url = "http://gamedata.example/api/network?c=" + network +"&o=renvatix" + "&p=" + _packageName + "&d=" + deviceId;
			Debug.Log("LoadURL");
			// The coroutine runs only up to its first yield here and resumes in later frames. So
			// onLoaded cannot run inside this constructor.
			_selectBehavior.StartCoroutine(_selectBehavior.LoadUrl(_url, new Callback(new MethodCallable(delegate(object[] args){ onLoaded(); return null; }) , this , (UnityScript.Lang.Array)null)));
		}
	}
	public virtual void onLoaded(){
		if(_selectBehavior.hasError){
			ActivateAll();
			return ;
		}
		string msg = _selectBehavior.msg;
		if(msg.IndexOf("all") != -1){
			ActivateAll();
			return ;
		}
		
		Debug.Log("msg : " + msg);
		// This loop only ever sets flags and never clears them. A name matches when it appears
		// anywhere in the reply, ignoring case.
		for(int i = 0 ; i < _adsControllerArray.Length ; i++){
			MetaAdsController ad = _adsControllerArray[i];
			if(ad.IsNamedIn(msg)){
				 ad.activated = true;
				 Debug.Log("activating AdController: " + ad.adController.getnameOfSystem());
			}
		}
	}
	public virtual void ActivateAll(){
		Debug.Log("ActivateAll");
		for(int i = 0 ; i < _adsControllerArray.Length ; i++){
			MetaAdsController ad = _adsControllerArray[i];
			ad.activated = true;
		}
		return;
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
		return "WellaTecDynamicAds";
	}
	public virtual void Showinterstitial(Callback success , Callback failed){
		
		// With showInterstitialBlockMax 3 and the block starting at 0, calls 1, 4 and 7 reach the
		// loop. All other calls return here.
		showInterstitialBlock--;
		if(showInterstitialBlock > 0)
			return ;
		showInterstitialBlock = showInterstitialBlockMax;
		// Each slot is tried once, starting after the last one used and wrapping to 0. If no slot
		// is activated, nothing is shown, no callback fires, and the index ends where it started.
		for(int i = 0 ; i < _adsControllerArray.Length ; i++){
			lastNetworkShownIndex++;
			if(lastNetworkShownIndex >= _adsControllerArray.Length)
				lastNetworkShownIndex = 0;
			MetaAdsController ad = _adsControllerArray[lastNetworkShownIndex];
			if(ad.activated){
				ad.adController.Showinterstitial(new Callback(new MethodCallable(delegate(object[] args){ onAdsSuccess((Callback)args[0]); return null; }) , this , (UnityScript.Lang.Array)new Callback[]{success}),new Callback(new MethodCallable(delegate(object[] args){ onAdsFailed((Callback)args[0] , (Callback)args[1]); return null; }) , this , (UnityScript.Lang.Array)new Callback[]{success , failed}));
				Debug.Log("Show ADs OF " + ad.adController.getnameOfSystem());
				break;
			}
		}
	}
	
	private void onAdsSuccess(Callback success){
		errorInARow = 0;
		if(success != null)
			success.DoCallback();
	}
	
	private void onAdsFailed(Callback success,Callback failed){
		if(failed != null)
			failed.DoCallback();
		// The counter is post-incremented, so failures seen while it is 0, 1 or 2 retry. That
		// allows at most three retries until a success resets it. The caller's failed callback has
		// already run for every failure, retried or not.
		if(errorInARow++ < 3){
			//show next interstital
			MetaAdsController ad = null;
			// The last shown index is the network that just failed. It is used only for the log.
			ad =  _adsControllerArray[lastNetworkShownIndex];
			Debug.Log("Ads Failed : " + ad.adController.getnameOfSystem());
			// Clearing the block lets the retry's decrement reach -1 and pass the gate.
			showInterstitialBlock = 0;
			Showinterstitial(success , failed);
		}
	}
}
