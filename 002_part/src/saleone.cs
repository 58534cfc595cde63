/*
 * Sale popup: Start hooks the close button and removes the "housead" object, and both closing and
 * buying destroy the popup.
 */
using UnityEngine;
using System;
using AdmobAdLib;

public class saleone : MonoBehaviour {
	
	
	public tk2dTextMesh countdown;
	public tk2dButton ButtonClose;

	
	void Start () {

		ButtonClose.ButtonPressedEvent += CloseNow;
	
		UnityEngine.Object.Destroy (UnityEngine.GameObject.Find ("housead"));
	}
	
	void BuyNow(tk2dButton evt)
	{	
	 	
		 

		// Purchases the product id stored in PlayerPrefs under key "6".
		Unibiller.initiatePurchase(PlayerPrefs.GetString("6"));

		UnityEngine.Object.Destroy(gameObject);

	 
	}

	void CloseNow(tk2dButton evt)
	{	
		
		UnityEngine.Object.Destroy(gameObject);

	}

	static int GetUnixTime() {
		// Ticks elapsed since the epoch, then cut to whole seconds.
		long unixTime = DateTime.UtcNow.Ticks - DateTime.Parse( "01/01/1970 00:00:00").Ticks;
		unixTime /= TimeSpan.TicksPerSecond;
		return (int)unixTime;
	}

	
}
