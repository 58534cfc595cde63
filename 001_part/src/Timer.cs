/*
 * Wraps a TimerBehavior on its own GameObject and forwards start, stop and reset to it. It turns
 * the behaviour's elapsed time into a tick count scaled by the delay.
 */
using UnityEngine;

/// <summary>
/// The GameObject and behaviour are created on the first start(). stop(), reset() and Destroy()
/// do nothing to them before that.
/// </summary>
public class Timer {
	private GameObject _goSource;
	private TimerBehavior _timerBehavior;
	private float _delay = 1;
	private bool _goCreated;
	public Timer() {
		
		Debug.Log("Timer Created");
		_goCreated = false;
	}

	public Timer(float delay){
		this._delay = delay;
		_goCreated = false;
	}
	
	/// <summary>
	/// The references are dropped after disposal, so a later start() builds a fresh GameObject and
	/// behaviour.
	/// </summary>
	public virtual void Destroy(){
		if(_goCreated)
			_timerBehavior.DisposeTimer();
		_goSource = null;
		_timerBehavior = null;
		_goCreated = false;
	}
	
	public virtual void start() {
		if(!_goCreated){
			_goSource = new GameObject("Timer");
			_timerBehavior = (TimerBehavior)_goSource.AddComponent(typeof(TimerBehavior));
			_goCreated = true;
		}
		_timerBehavior.StartTimer();
	}

	public virtual void stop() {
		if(_goCreated)
			_timerBehavior.StopTimer();
	}

	public virtual void reset() {
		if(_goCreated)
			_timerBehavior.Reset();
	}

	public virtual void addEventListener(string e, Boo.Lang.ICallable fct){
	
	}	
	public virtual float timePassed{
		get {
			if(_timerBehavior == null) return 0;
			return _timerBehavior.timePassed;
		}
	}

	public virtual int currentCount {
		get {
			if(!_goCreated)
				return 0;
			// With the default delay of 1 and a timePassed of 2.5, the count is 2500; with a delay
			// of 500 it is 5.
			return (int)Math.floor(_timerBehavior.timePassed*1000/_delay);
		}
	}
}
