/*
 * Stores the player's saved progress: highscore, rank XP, bought gold and selected network, beside
 * the achievement and stats data. Encode writes everything as one "~"-joined string, and Decode
 * reads the fields back in the same order, so the two must change together. getgameProgess reaches
 * the current instance through FileManager.
 */
using System;

using Boo.Lang;

using UnityScript.Lang;

[Serializable]
public class SK_GameProgress : GameProgress
{
	
	/// <summary>
	/// Field separator for Encode and Decode; no encoded field may contain it.
	/// </summary>
	private String SEPARATOR = "~";
	
	private SecureNumber _highscore;
	private SecureNumber _maxGoldGained;
	private MetaUpgrade _xp;
	private SecureNumber _goldBought;
	
	public SK_GameProgress () 
	{
		_highscore = new SecureNumber(0);
		_maxGoldGained = new SecureNumber(0);
		_xp = new MetaUpgrade(MiscConstants.GetRankUpgrade());
		_goldBought = new SecureNumber(0);
		// Uses the static NETWORK_GC value, which is already 1 when the constructor runs.
		_netWorkSelected =NETWORK_GC;
	}
	
	static public int NETWORK_GC = 1;
	/// <summary>
	/// Left unassigned, so it is 0.
	/// </summary>
	static public int NETWORK_OF;
	
	private int _netWorkSelected;
	
	public override void Init ()
	{

		base.Init();
	}
	
	public override void Clear ()
	{
		base.Clear();
		// Clear resets XP and highscore; bought gold and the network choice are left as they are.
		_xp.upgradeValue = 0;
		_highscore.value = 0;
	}
	
	public override void Destroy ()
	{
		base.Destroy();
	}
	public override String Encode()
	{
		// Field order: achievements, stats, highscore, network, XP, bought gold. For example, a
		// highscore of 1200, network 1, XP 35 and no bought gold give
		// "<achievements>~<stats>~1200~1~35~0".
		return (AchievementManager.getinstance().Encode() + SEPARATOR + StatsStatic.getinstance().Encode() + SEPARATOR + _highscore.value
		 + SEPARATOR + _netWorkSelected + SEPARATOR + _xp.upgradeValue + SEPARATOR + _goldBought.value);
	}

	public override void Decode ( String s )
	{
		// Each shift removes the next field from the front, so fields are consumed in Encode
		// order.
		UnityScript.Lang.Array arr = FlashUtils.mySplit(s, SEPARATOR);
		
		AchievementManager.getinstance().Decode( (arr.shift()as string) );
		StatsStatic.getinstance().Decode( (arr.shift()as string) );
		
		_highscore.value = FlashUtils.myParseFloat((arr.shift() as string));
		
		// The later fields are read only if present, so a shorter string leaves them at their
		// current values.
		if(arr.length > 0)
			_netWorkSelected = ((int)FlashUtils.myParseFloat((arr.shift() as string)));
		_netWorkSelected = NETWORK_GC;
		
		if(arr.length > 0)
			_xp.upgradeValue = ((int)FlashUtils.myParseFloat((arr.shift() as string)));
		
		if(arr.length > 0)
			_goldBought.value = FlashUtils.myParseFloat((arr.shift() as string));
	}
			
	static public SK_GameProgress getgameProgess()
	{
		return FileManager.getinstance().crntGameProgress as SK_GameProgress;
	}
	
	public virtual int goldTotal
	{
		// Total gold is achievement gold plus purchased gold plus the rank bonus for the current
		// XP level.
		get { return AchievementManager.getinstance().numGold + goldPurchased + MiscConstants.GetRankUpgradeBonusTotalAt(_xp.crntLevel); }
	}
	
	public virtual int goldPurchased
	{
		get { return (int)_goldBought.value; }
	}
	
	public virtual int highscore
	{
		get { return (int)_highscore.value; }
	}
	
	public virtual void SetHighscore(int n)
	{
		// Keeps the larger value, so the highscore can only go up.
		_highscore.value = Math.max(n, _highscore.value);
	}
	
	public virtual int netWorkSelected
	{
		get { return _netWorkSelected;}
		set { _netWorkSelected = value;}
	}
	
	public virtual bool netWorkSelectedIsOF
	{ 
		get { return _netWorkSelected == NETWORK_OF; }
	}

	public virtual int goldBought
	{
		get { return (int)_goldBought.value; }
		set { _goldBought.value = value; }
	}
	public virtual MetaUpgrade xp
	{
		get { return _xp; }
	}
}
