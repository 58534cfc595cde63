/*
 * Hosts a coroutine that fetches a URL, puts the body or the error text in msg, and sets hasError
 * to match. It then marks hasLoaded and runs the callback it was given.
 */
using System.Collections;
using UnityEngine;

public class RenroLixNetworkSelectBehavior : MonoBehaviour {
	private Callback _callback;
	public string msg;
	public bool hasLoaded;
	public bool hasError;
	public RenroLixNetworkSelectBehavior() {
	}
	public virtual void Start() {
		hasLoaded = false;
		hasError = false;
	}
	
	public virtual IEnumerator LoadUrl(string url,Callback c) {
		_callback = c;
		WWW www = new WWW(url);
		yield return www;
		if (!string.IsNullOrEmpty(www.error)) {
			msg = www.error;
			hasError = true;
		} else {
			msg = www.text;
			hasError = false;
		}
		hasLoaded = true;
		_callback.DoCallback();
	}
	public virtual void DisposeMe(){
		// Destroys only this component; its GameObject remains.
		Destroy(this);
	}
}
