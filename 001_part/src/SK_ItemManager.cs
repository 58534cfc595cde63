/*
 * Spawns item actors: the three cash tiers, health when the hero's state allows it, and a money
 * amount split into coins.
 */
using System;
using UnityEngine;

using WELMEZOCommonIOS;

using UnityScript.Lang;

using Boo.Lang;

[Serializable]
public class SK_ItemManager : ItemManager
{
	
	public SK_ItemManager ( Game context, ItemFactory itemFactory ) : base (context, itemFactory)
	{
	}
	
	
	virtual public void SpawnCashBonus1 ( int px, int py )
	{
		MetaMKActor metaData;
			
		// Each spawn builds MK actor metadata with a random velocity from -50 to 50 on each axis
		// and the ally-item team, then creates the actor. SK_Item turns that velocity into its
		// drift target.
		metaData = SK_MetaManager.gettypedInstance().CreateCustomMetaMKActor(
													SK_MetaFactory.ID_META_MK_ACTOR,
			 										SK_ItemFactory.ID_ITEM_CASH1,
													px, py, 0, 
													((int)((Math.random() * 100) - 50)), ((int)((Math.random() * 100) - 50)),
													context.teamFactory.ALLY_ITEM_TEAM,
													-1,
													context.actionLayer.metaLayer,
													null);
			
		CreateActor(metaData);
	}
	
	virtual public void SpawnCashBonus2 ( int px, int py)
	{
		MetaMKActor metaData;
			
		metaData = SK_MetaManager.gettypedInstance().CreateCustomMetaMKActor(
													SK_MetaFactory.ID_META_MK_ACTOR, 
													SK_ItemFactory.ID_ITEM_CASH2,
													px, py, 0, 
													((int)((Math.random() * 100) - 50)), ((int)((Math.random() * 100) - 50)),
													context.teamFactory.ALLY_ITEM_TEAM,
													-1,
													context.actionLayer.metaLayer,
													null);
			
		CreateActor(metaData);
	}
	
	virtual public void SpawnCashBonus3 ( int px, int py)
	{
		MetaMKActor metaData;
			
		metaData = SK_MetaManager.gettypedInstance().CreateCustomMetaMKActor(
													SK_MetaFactory.ID_META_MK_ACTOR, 
			 										SK_ItemFactory.ID_ITEM_CASH3,
													px, py, 0, 
													((int)((Math.random() * 100) - 50)), ((int)((Math.random() * 100) - 50)),
													context.teamFactory.ALLY_ITEM_TEAM,
													-1,
													context.actionLayer.metaLayer,
													null);
			
		CreateActor(metaData);
	}
	
	virtual public void SpawnHpIfCan ( int px, int py )
	{
		// Health is spawned only when CanCreateHP allows it; otherwise nothing happens.
		if(!CanCreateHP())
			return;
		
		MetaMKActor metaData;
			
		metaData = SK_MetaManager.gettypedInstance().CreateCustomMetaMKActor(
													SK_MetaFactory.ID_META_MK_ACTOR,
													SK_ItemFactory.ID_ITEM_HP,
													px, py, 0, 
													((int)((Math.random() * 100) - 50)), ((int)((Math.random() * 100) - 50)),
													context.teamFactory.ALLY_ITEM_TEAM,
													-1,
													context.actionLayer.metaLayer,
													null);
			
		CreateActor(metaData);
	}
	
	virtual public bool CanCreateHP ()
	{
		// Reads story progress from LevelEvent1, from 0 to 1.
		var currLvlProgress = (context.levelEventManager.GetCurrentLevelEvent() as LevelEvent1).getStoryProgress;
		// Thresholds tighten as the story advances. Below 0.33, any missing health allows a drop.
		// From 0.33 the hero must be at or below 75%. From 0.66, at or below 50%.
		if(currLvlProgress >= 0.33f )
		{
			
			if(currLvlProgress >= 0.66f)
				return ((context as SK_Game).hero as SK_Actor).hpPrct <= 0.50f;
			
			return ((context as SK_Game).hero as SK_Actor).hpPrct <= 0.75f;
		}
		
		return ((context as SK_Game).hero as SK_Actor).hpPrct < 1;
	}
	
	virtual public void SpawnCashFor ( int cash, int px, int py )
	{
		// Splits the cash greedily into the largest tier first, then the middle tier, then the
		// smallest. For example, with tiers of 10, 5 and 1, an amount of 27 gives two large coins,
		// one middle coin and two small coins.
		var cb3 = (int)Math.floor(cash / MiscConstants.CASH3_BONUS);
		cash = (int)(cash - cb3 * MiscConstants.CASH3_BONUS);
		
		var cb2 = (int)Math.floor(cash / MiscConstants.CASH2_BONUS);
		cash = (int)(cash - cb2 * MiscConstants.CASH2_BONUS);
		
		// The smallest tier uses ceil, so a fractional remainder becomes one extra small coin.
		var cb1 = (int)Math.ceil(cash / MiscConstants.CASH1_BONUS);
		
		
		for(var i = 0; i < cb3; i++)
			SpawnCashBonus3(px, py);
		
		for(var i = 0; i < cb2; i++)
			SpawnCashBonus2(px, py);
		
		for(var i = 0; i < cb1; i++)
			SpawnCashBonus1(px, py);
		
	}
	
}
