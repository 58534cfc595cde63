/*
 * Keeps a lazily created single stats group named "Static". Each static ID field registers one
 * counter, starting at 0, through getinstance during static initialization, so the counters get
 * their ids in declaration order.
 */
using System;

[Serializable]
public class StatsStatic : StatsGroup 
{
	static private StatsStatic _instance;
	
	public StatsStatic () {}
	
	static public int ID_KILL = getinstance().NewStats(0, "KILL");
	static public int ID_GAME_PLAYED = getinstance().NewStats(0, "GAME_PLAYED");
	static public int ID_GAME_OPENED = getinstance().NewStats(0, "GAME_OPENED");
	static public int ID_SEC_PLAYED = getinstance().NewStats(0, "SEC_PLAYED");
	
	static public StatsStatic getinstance ()
	{
		// _instance has no initializer, so it is still null when the ID fields first call this
		// method, and the group is created then.
		if(_instance == null)
		 _instance = new StatsStatic();
		
		return _instance;
	}
	
	public override string name
	{
		get { return "Static"; }
	}
}
