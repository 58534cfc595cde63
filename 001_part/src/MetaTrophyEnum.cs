/*
 * Declares a fixed set of trophies as static fields and offers lookups over the shared trophy
 * collection. The static initializers build each trophy in declaration order, with a running
 * counter as its id, the shared array, a text id, a numeric count and an external item entry.
 * Callers get the total count from numTrophies and find a trophy either by its id or by its
 * position in the array. Both lookups return NULL_TROPHY instead of null when nothing matches.
 */
using UnityEngine;

[System.Serializable]
public class MetaTrophyEnum
{
	/// <summary>
	/// Post-incremented by each trophy initializer below, so TROPHY_1 gets 0, TROPHY_2 gets 1 and
	/// TROPHY_24 gets 23; reordering or inserting fields shifts every later id.
	/// </summary>
	static int _trophyId = 0;
	
	/// <summary>
	/// Must stay declared above the trophy fields: C# runs static initializers in textual order, so
	/// a trophy declared earlier would be handed a null array.
	/// </summary>
	static MetaTrophyArray _allTrophies = new MetaTrophyArray();
	
	/// <summary>
	/// Built with id -1 and no array, so it stays outside the counted sequence and does not advance
	/// _trophyId.
	/// </summary>
	public static MetaTrophy NULL_TROPHY = new MetaTrophy(-1, null, -1, 5, null);
	
	//PIZZA
	public static MetaTrophy TROPHY_1 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_1, 5, MetaExternalItemEnum.ACH_1); // jump 5 times
	public static MetaTrophy TROPHY_2 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_2, 15, MetaExternalItemEnum.ACH_2); // jump 15 times
	public static MetaTrophy TROPHY_3 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_3, 25, MetaExternalItemEnum.ACH_3); // jump 25 times
	public static MetaTrophy TROPHY_4 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_4, 35, MetaExternalItemEnum.ACH_4); // jump 35 times
	public static MetaTrophy TROPHY_5 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_5, 50, MetaExternalItemEnum.ACH_5); // jump 50 times

	//VEGGIE
	public static MetaTrophy TROPHY_6 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_6, 10, MetaExternalItemEnum.ACH_6); // 10 eggplants
	public static MetaTrophy TROPHY_7 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_7, 25, MetaExternalItemEnum.ACH_7); // 25 eggplants
	public static MetaTrophy TROPHY_8 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_8, 50, MetaExternalItemEnum.ACH_8); // 50 eggplants
	public static MetaTrophy TROPHY_9 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_9, 100, MetaExternalItemEnum.ACH_9); // 100 eggplants
	public static MetaTrophy TROPHY_10 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_10, 5, MetaExternalItemEnum.ACH_10); // die 5 times (veggie)
	public static MetaTrophy TROPHY_11 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_11, 5, MetaExternalItemEnum.ACH_11); // die 5 times (pizza)
	public static MetaTrophy TROPHY_12 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_12, 50, MetaExternalItemEnum.ACH_12); // score many points as veggie
	public static MetaTrophy TROPHY_13 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_13, 150, MetaExternalItemEnum.ACH_13); // score many points as veggie
	public static MetaTrophy TROPHY_14 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_14, 250, MetaExternalItemEnum.ACH_14); // score many points as veggie
	public static MetaTrophy TROPHY_15 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_15, 500, MetaExternalItemEnum.ACH_15); // score many points as veggie

	//NORMAL
	public static MetaTrophy TROPHY_16 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_16, 20, MetaExternalItemEnum.ACH_16); // 20 enemies smashed
	public static MetaTrophy TROPHY_17 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_17, 30, MetaExternalItemEnum.ACH_17); // 30 enemies smashed
	public static MetaTrophy TROPHY_18 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_18, 40, MetaExternalItemEnum.ACH_18); // 40 enemies smashed
	public static MetaTrophy TROPHY_19 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_19, 50, MetaExternalItemEnum.ACH_19); // 50 enemies smashed
	public static MetaTrophy TROPHY_20 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_20, 25, MetaExternalItemEnum.ACH_20); // 25 times
	public static MetaTrophy TROPHY_21 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_21, 50, MetaExternalItemEnum.ACH_21); // 50 times
	public static MetaTrophy TROPHY_22 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_22, 75, MetaExternalItemEnum.ACH_22); // 75 times
	public static MetaTrophy TROPHY_23 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_23, 100, MetaExternalItemEnum.ACH_23); // 100 times
	/// <summary>
	/// Unlike every other trophy here, this one passes null for its external item entry.
	/// </summary>
	public static MetaTrophy TROPHY_24 = new MetaTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DESC_24, 50, null); // 50 hurts taken

	
	public static void Init()
	{
		if ((VersionInfo.sponsorSiteUrl == string.Empty) && (VersionInfo.sponsorSiteMoreGamesUrl == string.Empty))
		{
		}
	}
	
	/// <summary>
	/// Reads the shared array's length at call time.
	/// </summary>
	public static int numTrophies
	{
		get
		{
			return _allTrophies.length;
		}
	}
	
	/// <summary>
	/// Scans entries 0 to length-1 and returns the first whose id matches, so if ids were ever
	/// duplicated the earliest entry wins.
	/// </summary>
	public static MetaTrophy GetAchById(int id)
	{
		int i = 0;
		
		for (i = 0; i < _allTrophies.length; i++)
		{
			if (_allTrophies.vectorArray[i].id == id)
			{
				return _allTrophies.vectorArray[i];
			}
		}
		
		// Reached when no entry matches, for example id 99 with the 24 trophies above.
		return NULL_TROPHY;
	}
	
	public static MetaTrophyArray getallTrophies()
	{
		return _allTrophies;
	}
	
	/// <summary>
	/// Looks up by position in vectorArray rather than by the id field; a null slot at that
	/// position yields NULL_TROPHY.
	/// </summary>
	public static MetaTrophy GetAchByRefId(int index)
	{
		if (_allTrophies.vectorArray[index] != null)
		{
			return _allTrophies.vectorArray[index];
		}
		else
		{
			return NULL_TROPHY;
		}
	}
}
