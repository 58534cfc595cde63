/*
 * Holds fixed identifiers as public static fields: integer codes for four achievement packs and
 * five gold items, one scoreboard, five store items that each carry three identifier strings, and
 * twenty-three achievement objects. Each achievement object takes one of the pack codes, a name
 * and a numeric string. Nothing here is per instance; everything is read through the class name,
 * and the achievement objects depend on the pack codes being set before them.
 */
using System;

/// <summary>
/// Every field is static, so none of them belongs to an instance, and an instance of this
/// Serializable class carries none of these values.
/// </summary>
[System.Serializable]
public class MetaExternalItemEnum
{
	// ACHIEVEMENTS
	[NonSerialized]public static int ACHIEVEMENT_ACHIEVEMENT_PACK_1 = 994;
	/// <summary>
	/// The four pack codes run from 994 to 997 in steps of one. They are plain static ints, not
	/// const or readonly, so any code can reassign them. The achievement objects below receive each
	/// value as a copy at class initialization, so a later change does not reach them.
	/// </summary>
	[NonSerialized]public static int ACHIEVEMENT_ACHIEVEMENT_PACK_2 = 995;
	[NonSerialized]public static int ACHIEVEMENT_ACHIEVEMENT_PACK_3 = 996;
	[NonSerialized]public static int ACHIEVEMENT_ACHIEVEMENT_PACK_4 = 997;
	// Items
	[NonSerialized]public static int ITEM_GOLD_PACK_1 = 640;
	[NonSerialized]public static int ITEM_GOLD_PACK_2 = 641;
	[NonSerialized]public static int ITEM_GOLD_PACK_3 = 642;
	[NonSerialized]public static int ITEM_GOLD_PACK_4 = 643;
	[NonSerialized]public static int ITEM_GOLD_PACK_5 = 644;

	// Scoreboards
	[NonSerialized]public static MetaExternalScoreboard HIGHSCORE_BOARD = new MetaExternalScoreboard(-1, "", "BOARD_1", "774156");
	
	// Store Items Gold
	[NonSerialized]public static MetaExternalPremiumItem GOLD_1 = new MetaExternalPremiumItem("com.eldemexstudio.franticfrigate.goldpack1", "com.eldemexstudio.franticfrigate.goldpack1", "com.eldemexstudio.franticfrigate.googleplay.goldpack1");
	/// <summary>
	/// Each store item passes three identifier strings: the first two are identical, and the third
	/// adds one more dotted segment before the pack name. Only the trailing digit changes from
	/// GOLD_1 to GOLD_5.
	/// </summary>
	[NonSerialized]public static MetaExternalPremiumItem GOLD_2 = new MetaExternalPremiumItem("com.eldemexstudio.franticfrigate.goldpack2", "com.eldemexstudio.franticfrigate.goldpack2", "com.eldemexstudio.franticfrigate.googleplay.goldpack2");
	[NonSerialized]public static MetaExternalPremiumItem GOLD_3 = new MetaExternalPremiumItem("com.eldemexstudio.franticfrigate.goldpack3", "com.eldemexstudio.franticfrigate.goldpack3", "com.eldemexstudio.franticfrigate.googleplay.goldpack3");
	[NonSerialized]public static MetaExternalPremiumItem GOLD_4 = new MetaExternalPremiumItem("com.eldemexstudio.franticfrigate.goldpack4", "com.eldemexstudio.franticfrigate.goldpack4", "com.eldemexstudio.franticfrigate.googleplay.goldpack4");
	[NonSerialized]public static MetaExternalPremiumItem GOLD_5 = new MetaExternalPremiumItem("com.eldemexstudio.franticfrigate.goldpack5", "com.eldemexstudio.franticfrigate.goldpack5", "com.eldemexstudio.franticfrigate.googleplay.goldpack5");

	// Achievements
	[NonSerialized]public static MetaExternalAchievement ACH_1 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_1, -1, "", "", null, "", "", "ACH_1", "1019982");
	/// <summary>
	/// C# runs static field initializers in the order they are written, so the pack codes declared
	/// above already hold 994 to 997 here. Moving these achievement fields above them would give
	/// every achievement the default 0 instead.
	/// </summary>
	[NonSerialized]public static MetaExternalAchievement ACH_2 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_2, -1, "", "", null, "", "", "ACH_2", "1019992");
	[NonSerialized]public static MetaExternalAchievement ACH_3 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_3, -1, "", "", null, "", "", "ACH_3", "1020002");
	[NonSerialized]public static MetaExternalAchievement ACH_4 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_4", "1020012");
	/// <summary>
	/// ACH_4 to ACH_10 all share the fourth pack code, 997.
	/// </summary>
	[NonSerialized]public static MetaExternalAchievement ACH_5 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_5", "1020022");
	[NonSerialized]public static MetaExternalAchievement ACH_6 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_6", "1020032");
	[NonSerialized]public static MetaExternalAchievement ACH_7 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_7", "1020042");
	[NonSerialized]public static MetaExternalAchievement ACH_8 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_8", "1020052");
	[NonSerialized]public static MetaExternalAchievement ACH_9 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_9", "1020062");
	[NonSerialized]public static MetaExternalAchievement ACH_10 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_10", "1020072");
	/// <summary>
	/// The pack pattern restarts: ACH_11 takes pack 1, ACH_12 pack 2 and ACH_13 pack 3, then ACH_14
	/// to ACH_20 take pack 4, mirroring ACH_1 to ACH_10. ACH_21 to ACH_23 repeat the start of the
	/// cycle with packs 1, 2 and 3.
	/// </summary>
	[NonSerialized]public static MetaExternalAchievement ACH_11 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_1, -1, "", "", null, "", "", "ACH_11", "1020082");
	[NonSerialized]public static MetaExternalAchievement ACH_12 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_2, -1, "", "", null, "", "", "ACH_12", "1020092");
	[NonSerialized]public static MetaExternalAchievement ACH_13 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_3, -1, "", "", null, "", "", "ACH_13", "1020102");
	[NonSerialized]public static MetaExternalAchievement ACH_14 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_14", "1020112");
	/// <summary>
	/// The numeric strings otherwise rise by 10 per achievement from 1019982, but ACH_15 uses
	/// 1124362 and ACH_16 resumes the sequence at 1020122, so these strings can't be derived from
	/// the index.
	/// </summary>
	[NonSerialized]public static MetaExternalAchievement ACH_15 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_15", "1124362");
	[NonSerialized]public static MetaExternalAchievement ACH_16 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_16", "1020122");
	[NonSerialized]public static MetaExternalAchievement ACH_17 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_17", "1020132");
	[NonSerialized]public static MetaExternalAchievement ACH_18 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_18", "1020142");
	[NonSerialized]public static MetaExternalAchievement ACH_19 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_19", "1020152");
	[NonSerialized]public static MetaExternalAchievement ACH_20 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_4, -1, "", "", null, "", "", "ACH_20", "1020162");
	[NonSerialized]public static MetaExternalAchievement ACH_21 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_1, -1, "", "", null, "", "", "ACH_21", "1020172");
	[NonSerialized]public static MetaExternalAchievement ACH_22 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_2, -1, "", "", null, "", "", "ACH_22", "1020182");
	[NonSerialized]public static MetaExternalAchievement ACH_23 = new MetaExternalAchievement(ACHIEVEMENT_ACHIEVEMENT_PACK_3, -1, "", "", null, "", "", "ACH_23", "1020192");
}
