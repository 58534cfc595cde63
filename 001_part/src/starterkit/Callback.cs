using System;
using Boo.Lang;

/// <summary>
/// A function to call later with fixed arguments. func is a Boo ICallable (called with the
/// arguments as an array) or any delegate (a method group or js_action). args is null (no
/// arguments), an array or a UnityScript Array (its items are the arguments), or a single value.
/// </summary>
[Serializable]
public class Callback
{
	private object _func;

	private object _owner;

	private object _args;

	public Callback(object func, object owner) : this(func, owner, null)
	{
	}

	public Callback(object func, object owner, object args)
	{
		_func = func;
		_owner = owner;
		_args = args;
	}

	public Callback(js_action func, object owner) : this((object)func, owner, null)
	{
	}

	public Callback(js_action func, object owner, object args) : this((object)func, owner, args)
	{
	}

	/// <summary>
	/// Calls func with the stored arguments; returns what it returns (null once destroyed).
	/// </summary>
	public object DoCallback()
	{
		return Call(ToArray(_args));
	}

	/// <summary>
	/// Calls func with these arguments instead of the stored ones.
	/// </summary>
	public object DoCallbackWithParams(object args)
	{
		return Call(ToArray(args));
	}

	public void Destroy()
	{
		_func = null;
		_owner = null;
		_args = null;
	}

	private object Call(object[] args)
	{
		ICallable callable = _func as ICallable;
		if (callable != null)
			return callable.Call(args);
		Delegate d = _func as Delegate;
		if (d != null)
			return d.DynamicInvoke(args);
		return null;
	}

	private static object[] ToArray(object args)
	{
		if (args == null)
			return new object[0];
		UnityScript.Lang.Array usArray = args as UnityScript.Lang.Array;
		if (usArray != null)
		{
			object[] items = new object[usArray.length];
			for (int i = 0; i < items.Length; i++)
				items[i] = usArray[i];
			return items;
		}
		System.Array array = args as System.Array;
		if (array != null)
		{
			object[] items = new object[array.Length];
			for (int i = 0; i < items.Length; i++)
				items[i] = array.GetValue(i);
			return items;
		}
		return new object[] { args };
	}
}
