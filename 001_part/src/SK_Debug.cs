/*
 * Registers a debug tree entry named "Debug " and a "nocol" debug callback bound to the given game
 * context.
 */
using System;

[Serializable]
public class SK_Debug 
{
	public static void Init(Game context)
	{
		
		// DEBUG
		GameTree.AddChildWithCallBack(
			new DelegateCallable(new System.Action<Game, DebugTree>(TraceDebug)),
			typeof(SK_Debug),
			context);
			
		// DEBUG CALLBACK
		GameTree.AddDebugCallback(
		new DebugCallback("nocol", 
			new DelegateCallable(new System.Action<string, Game>(NoCol)),
			typeof(SK_Debug),
			(UnityScript.Lang.Array)new Game[] { context }));
	}
	
	private static void NoCol(string s, Game context)
	{
	}
	
	private static void TraceDebug(Game context, DebugTree child)
	{
		// Sets the label shown for this entry in the debug tree.
		child.name = "Debug ";
	}
}
