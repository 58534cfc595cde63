using System;
using System.Collections.Generic;
using Boo.Lang;

/// The debug tree of the game: parts of the game register a callback that fills their node
/// (called with the game and the node) and debug commands. BuildTree makes the tree; Execute runs
/// a command. With metaGame.debug false nothing is shown.
[Serializable]
public class GameTree
{
	private class ChildEntry
	{
		public ICallable callback;
		public Type owner;
		public Game context;
	}

	private static List<ChildEntry> _children = new List<ChildEntry>();
	private static List<DebugCallback> _callbacks = new List<DebugCallback>();

	public static void AddChildWithCallBack(ICallable callback, Type owner, Game context)
	{
		ChildEntry e = new ChildEntry();
		e.callback = callback;
		e.owner = owner;
		e.context = context;
		// one node per owner: registering again (a new game) replaces the old one
		_children.RemoveAll(delegate(ChildEntry old) { return old.owner == owner; });
		_children.Add(e);
	}

	public static void AddDebugCallback(DebugCallback callback)
	{
		// one callback per owner and command: registering again replaces the old one
		_callbacks.RemoveAll(delegate(DebugCallback old) { return old.owner == callback.owner && old.command == callback.command; });
		_callbacks.Add(callback);
	}

	/// Removes what the owner registered.
	public static void RemoveOwner(Type owner)
	{
		_children.RemoveAll(delegate(ChildEntry e) { return e.owner == owner; });
		_callbacks.RemoveAll(delegate(DebugCallback c) { return c.owner == owner; });
	}

	/// A fresh tree: one node per registered child, filled by its callback.
	public static DebugTree BuildTree()
	{
		DebugTree root = new DebugTree("Game");
		for (int i = 0; i < _children.Count; i++)
		{
			ChildEntry e = _children[i];
			DebugTree node = root.AddChild(e.owner != null ? e.owner.Name : "");
			e.callback.Call(new object[] { e.context, node });
		}
		return root;
	}

	/// Runs every debug callback registered for the command; false when there is none.
	public static bool Execute(string command)
	{
		bool found = false;
		DebugCallback[] list = _callbacks.ToArray();
		for (int i = 0; i < list.Length; i++)
		{
			if (list[i].command == command)
			{
				list[i].Execute();
				found = true;
			}
		}
		return found;
	}

	public static string[] commands
	{
		get
		{
			string[] res = new string[_callbacks.Count];
			for (int i = 0; i < res.Length; i++) res[i] = _callbacks[i].command;
			return res;
		}
	}
}
