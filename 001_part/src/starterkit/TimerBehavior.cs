using System;
using UnityEngine;

/// <summary>
/// The component a Timer puts on its own GameObject: it counts the seconds that pass while it
/// runs.
/// </summary>
public class TimerBehavior : MonoBehaviour
{
	// Summed in double so many small frame times add up without drift.
	private double _timePassed;
	private bool _running;

	void Update()
	{
		if (_running)
			_timePassed += Time.deltaTime;
	}

	public virtual void StartTimer()
	{
		_running = true;
	}

	public virtual void StopTimer()
	{
		_running = false;
	}

	/// <summary>
	/// Back to zero; a running timer keeps running.
	/// </summary>
	public virtual void Reset()
	{
		_timePassed = 0;
	}

	public virtual void DisposeTimer()
	{
		_running = false;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual float timePassed
	{
		get { return (float)_timePassed; }
	}
}
