/*
 * Holds the game's balance numbers: upgrade, rank and boss-spawn thresholds as comma-separated
 * strings, plus enemy HP and gold values. The static helpers split those strings into arrays, look
 * up item prices and bonus costs by id or level, and map an enemy's instance type to its gold
 * reward.
 */
using System;
using Array = UnityScript.Lang.Array;

[Serializable]
public class MiscConstants : ExternalConstants
{
	// SINGLETON
	[NonSerialized]
	public static MiscConstants instance = new MiscConstants();

	// UPGRADE INFORMATIONS
	[NonSerialized]
	public static string UPGRADE_HP = "0,10,25,50,100,250,500,1000";
	[NonSerialized]
	public static string UPGRADE_SPEED = "0,10,25,50,100,250,500,1000";
	[NonSerialized]
	public static string UPGRADE_WEAPON = "0,10,25,50,100,250,500,1000";
	[NonSerialized]
	public static string UPGRADE_WEAPON_FIRE_RATE = "0,10,25,50,100,250,500,1000";
	[NonSerialized]
	public static string UPGRADE_LOOT = "0,10,25,50,100,250,500,1000";
	[NonSerialized]
	public static string UPGRADE_MAGNET = "0,10,25,50,100,250,500,1000";
	[NonSerialized]
	public static string UPGRADE_SHIP = "0,100,500,2000,5000";

	// BOSS SPAWN
	[NonSerialized]
	public static string BOSS_SPAWN = "0,50,125,250,500";

	// BONUS CASH
	[NonSerialized]
	public static double CASH1_BONUS = 1;
	[NonSerialized]
	public static double CASH2_BONUS = 5;
	[NonSerialized]
	public static double CASH3_BONUS = 25;

	// RANK UPGRADE
	[NonSerialized]
	public static string UPGRADE_RANK = "0,250,750,1500,3000,7500,15000,25000,40000,75000";

	// RANK UPGRADE BONUS
	[NonSerialized]
	public static string UPGRADE_RANK_BONUS = "0,50,100,150,200,250,300,350,400,500";

	// ENEMY HP
	[NonSerialized]
	public static double ENEMY_1_HP = 2;
	[NonSerialized]
	public static double ENEMY_2_HP = 3;
	[NonSerialized]
	public static double ENEMY_3_HP = 7;
	[NonSerialized]
	public static double ENEMY_4_HP = 20;
	[NonSerialized]
	public static double ENEMY_5_HP = 50;
	
	// BOSS HP
	[NonSerialized]
	public static double BOSS_1_HP = 125;
	[NonSerialized]
	public static double BOSS_1_ENEMY_LAYER1_HP = 100;
	[NonSerialized]
	public static double BOSS_1_ENEMY_LAYER2_HP = 50;
	
	// TREASURE HP
	[NonSerialized]
	public static double ENEMY_TREASURE_HP = 5;
	
	// BOSS2 HP
	[NonSerialized]
	public static double BOSS_2_HP = 150;

	// BOSS3 HP
	[NonSerialized]
	public static double BOSS_3_HP = 500;
	[NonSerialized]
	public static double BOSS_3_GOLD;

	// BOSS4 HP
	[NonSerialized]
	public static double BOSS_4_HP = 1000;

	// ENEMY GOLD
	[NonSerialized]
	public static double ENEMY_1_GOLD = 1;
	[NonSerialized]
	public static double ENEMY_2_GOLD = 2;
	[NonSerialized]
	public static double ENEMY_3_GOLD = 3;
	[NonSerialized]
	public static double ENEMY_4_GOLD = 5;
	[NonSerialized]
	public static double ENEMY_5_GOLD = 25;
	
	// BOSS GOLD
	[NonSerialized]
	public static double BOSS_1_GOLD = 100;
	[NonSerialized]
	public static double BOSS_2_GOLD = 250;
	[NonSerialized]
	public static double BOSS_4_GOLD = 1000;
	
	// BOSS SEASON 1 ENEMY GOLD
	[NonSerialized]
	public static double ENEMY_TREASURE_GOLD = 20;

	public static int GetSellCostOf(ModelItem m)
	{
		 // The sell price is 75% of the cost, truncated: an item costing 250 sells for 187, and an
		 // unknown item sells for 0.
		 return (int)(GetCostOf(m) * 0.75f);
	}
	
	/// <summary>
	/// Prices rise by tier from 1 to 4, and the ALL item of each tier costs more than the
	/// single-stat items. Any id not listed costs 0.
	/// </summary>
	public static int GetCostOf(ModelItem m)
	{
		// ITEMS
		int id = m.id;
		
		if (id == ModelItemEnum.ITEM_WEAPON_1.id)
			return 50;
			
		if (id == ModelItemEnum.ITEM_DEF_1.id)
			return 50;
			
		if (id == ModelItemEnum.ITEM_SPEED_1.id)
			return 50;
			
		if (id == ModelItemEnum.ITEM_MONEY_1.id)
			return 50;
			
		if (id == ModelItemEnum.ITEM_ALL_1.id)
			return 100;
			
		if (id == ModelItemEnum.ITEM_WEAPON_2.id)
			return 250;
			
		if (id == ModelItemEnum.ITEM_DEF_2.id)
			return 250;
			
		if (id == ModelItemEnum.ITEM_SPEED_2.id)
			return 250;
			
		if (id == ModelItemEnum.ITEM_MONEY_2.id)
			return 250;
			
		if (id == ModelItemEnum.ITEM_ALL_2.id)
			return 500;
			
		if (id == ModelItemEnum.ITEM_WEAPON_3.id)
			return 500;
			
		if (id == ModelItemEnum.ITEM_DEF_3.id)
			return 500;
			
		if (id == ModelItemEnum.ITEM_SPEED_3.id)
			return 500;
			
		if (id == ModelItemEnum.ITEM_MONEY_3.id)
			return 500;
			
		if (id == ModelItemEnum.ITEM_ALL_3.id)
			return 1000;
			
		if (id == ModelItemEnum.ITEM_WEAPON_4.id)
			return 1250;
			
		if (id == ModelItemEnum.ITEM_DEF_4.id)
			return 1250;
			
		if (id == ModelItemEnum.ITEM_SPEED_4.id)
			return 1250;
			
		if (id == ModelItemEnum.ITEM_MONEY_4.id)
			return 1250;
			
		if (id == ModelItemEnum.ITEM_ALL_4.id)
			return 2000;
			
		return 0;
	}
	
	private static int GetWeaponBonusCost(int i)
	{
		// Maps a bonus level from -3 to 4 to a cost, negative for penalties; any other level costs
		// 0. For example, 2 costs 500.
		switch (i)
		{	
			case -3:
				return -100;
			case -2:
				return -50;
				
			case -1:
				return -25;
				
			case 0:
				return 0;
				
			case 1:
				return 100;
				
			case 2:
				return 500;
				
			case 3:
				return 1500;
				
			case 4:
				return 5000;
				
			default:
				return 0;
		}
	}
	
	private static int GetDefBonusCost(int i)
	{
		// Defence costs less than weapon bonuses at every level: -3 gives -50, and 4 gives 2500.
		switch (i)
		{
			case -3:
				return -50;
				
			case -2:
				return -25;
				
			case -1:
				return -10;
				
			case 0:
				return 0;
				
			case 1:
				return 50;
				
			case 2:
				return 250;
				
			case 3:
				return 750;
				
			case 4:
				return 2500;
				
			default:
				return 0;
		}
	}
	
	private static int GetSpeedBonusCost(int i)
	{
		switch (i)
		{
			case -3:
				return -100;
				
			case -2:
				return -50;
				
			case -1:
				return -25;
				
			case 0:
				return 0;
				
			case 1:
				return 100;
				
			case 2:
				return 500;
				
			case 3:
				return 1500;
				
			case 4:
				return 5000;
				
			default:
				return 0;
		}
	}
	
	private static int GetMoneyLootBonusCost(int i)
	{
		// Matches the defence table except at level 1, which costs 100 instead of 50.
		switch (i)
		{
			case -3:
				return -50;
				
			case -2:
				return -25;
				
			case -1:
				return -10;
				
			case 0:
				return 0;
				
			case 1:
				return 100;
				
			case 2:
				return 250;
				
			case 3:
				return 750;
				
			case 4:
				return 2500;
				
			default:
				return 0;
		}
	}
	
	public static int GetMaxCapacityOfLvl(int lvl)
	{
		// Levels 1 to 5 give 5, 8, 10, 12 and 15. Any other level falls back to 5, the same as
		// level 1.
		switch (lvl)
		{	
			case 1:
				return 5;
			
			case 2:
				return 8;
			
			case 3:
				return 10;
			
			case 4:
				return 12;
	
			case 5:
				return 15;
				
			default:
				return 5;
		}
	}
	
	public static int GetGold(Enemy e)
	{
		// The double gold constants are truncated to int. An unlisted type gives 0.
		int instanceType = e.metaInfo.instanceType;
		
		if (instanceType == SK_EnemyFactory.ID_ENEMY1)
			return (int)ENEMY_1_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_ENEMY2)
			return (int)ENEMY_2_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_ENEMY3)
			return (int)ENEMY_3_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_ENEMY4)
			return (int)ENEMY_4_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_ENEMY5)
			return (int)ENEMY_5_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_BOSS1)
			return (int)BOSS_1_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_BOSS2)
			return (int)BOSS_2_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_BOSS3)
			return (int)BOSS_3_GOLD;
		
		if (instanceType == SK_EnemyFactory.ID_BOSS4)
			return (int)BOSS_4_GOLD;
			
		return 0;
	}
	
	public static Array GetRankUpgrade()
	{
		return FlashUtils.mySplit(UPGRADE_RANK, ",");
	}
	
	public static int GetRankUpgradeBonusAt(int lvl)
	{
		// lvl is 1-based: lvl 3 reads index 2, the string "100", and returns 100. The list has 10
		// entries, so only lvl 1 to 10 index inside it.
		return (int)FlashUtils.myParseFloat(Convert.ToString(FlashUtils.mySplit(UPGRADE_RANK_BONUS, ",")[lvl - 1]));
	}
	
	public static int GetRankUpgradeBonusTotalAt(int lvl)
	{
		int toReturn = 0;
		
		int i;
		// Cumulative sum of the bonuses for levels 1 to lvl. For example, lvl 3 gives 0 + 50 + 100
		// = 150, and lvl 0 gives 0.
		for (i = 1; i <= lvl; i++)
		{
			toReturn += GetRankUpgradeBonusAt(i);
		}
		
		return toReturn;
	}

	// BOSS SPAWN !
	public static Array GetBossSpawnArray()
	{
		return FlashUtils.mySplit(BOSS_SPAWN, ",");
	}
	
	// UPGRADE HP
	public static Array GetUpgradeHPArray()
	{
		return FlashUtils.mySplit(UPGRADE_HP, ",");
	}

	// UPGRADE SPEED
	public static Array GetUpgradeSpeedArray()
	{
		return FlashUtils.mySplit(UPGRADE_SPEED, ",");
	}

	// WEAPON
	public static Array GetUpgradeWeaponArray()
	{
		return FlashUtils.mySplit(UPGRADE_WEAPON, ",");
	}

	// WEAPON SPEED
	public static Array GetUpgradeWeaponSpeedArray()
	{
		return FlashUtils.mySplit(UPGRADE_WEAPON_FIRE_RATE, ",");
	}
	
	// UPGRADE LOOT
	public static Array GetUpgradeLootArray()
	{
		return FlashUtils.mySplit(UPGRADE_LOOT, ",");
	}
	
	// UPGRADE MAGNET
	public static Array GetUpgradeMagnetArray()
	{
		return FlashUtils.mySplit(UPGRADE_MAGNET, ",");
	}
	
	// UPGRADE SHIP
	public static Array GetUpgradeShipArray()
	{
		return FlashUtils.mySplit(UPGRADE_SHIP, ",");
	}
}
