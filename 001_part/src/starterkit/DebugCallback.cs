using System;
using Boo.Lang;

/// A debug command: when GameTree runs the command, callback is called with the command
/// followed by args.
[Serializable]
public class DebugCallback
{
	public string command;
	public ICallable callback;
	public Type owner;
	public UnityScript.Lang.Array args;

	public DebugCallback(string command, ICallable callback, Type owner, UnityScript.Lang.Array args)
	{
		this.command = command;
		this.callback = callback;
		this.owner = owner;
		this.args = args;
	}

	public object Execute()
	{
		int n = args == null ? 0 : args.length;
		object[] callArgs = new object[n + 1];
		callArgs[0] = command;
		for (int i = 0; i < n; i++) callArgs[i + 1] = args[i];
		return callback.Call(callArgs);
	}
}
