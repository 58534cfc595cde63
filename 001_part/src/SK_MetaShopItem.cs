/*
 * Wraps item models for the shop and defines ModelItem, the stat block for one item. GetShopInv
 * lazily builds one MetaShopItem per entry in ModelItemEnum.ALL on first call and then returns the
 * cached array. ModelItem reads its unlock state from the achievement manager and its prices from
 * MiscConstants. It builds its display text from the text factory and asks the current hero
 * whether it is owned, so these values are computed on each read rather than stored.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable()]
public class MetaShopItem
{ 
/// <summary>
/// Built only once; items added to ModelItemEnum.ALL after the first GetShopInv call never appear
/// in it.
/// </summary>
[NonSerialized()]
private static UnityScript.Lang.Array _shopInv; 
private ModelItem _modelItem; 
/// <summary>
/// isEmpty is a reference comparison with the shared NULL sentinel, so a separate MetaShopItem
/// wrapping ModelItemEnum.NULL does not count as empty.
/// </summary>
public MetaShopItem(ModelItem m){_modelItem=m;}[NonSerialized()]
public static MetaShopItem NULL=new MetaShopItem(ModelItemEnum.NULL);public virtual ModelItem modelItem{get{return _modelItem;}}public virtual bool isEmpty{get{return RuntimeServices.EqualityOperator(this , NULL);}}public static UnityScript.Lang.Array GetShopInv(){if((_shopInv) == (null)){_shopInv=new UnityScript.Lang.Array();for(int i = 0;i < ModelItemEnum.ALL.length;i += 1){_shopInv.push(new MetaShopItem(((ModelItem)(RuntimeServices.Coerce(ModelItemEnum.ALL[i], typeof(ModelItem)))))); 
}}return _shopInv;}}

/// <summary>
/// Item stats are set only through the constructor and exposed through read-only properties.
/// </summary>
[Serializable()]
public class ModelItem
{ 
private int _id; 
private int _frame; 
private int _weapon; 
private int _def; 
private int _speed; 
private int _loot; 
private int _magnet; 
/// <summary>
/// available unlocks items by tier: every tier-1 item is always available, and tiers 2, 3 and 4
/// need TROPHY_6, TROPHY_7 and TROPHY_8. Any other id, including -1, returns true. descStr adds one
/// line for each nonzero stat; ITEM_ALL_2 (weapon 1, def 1, speed 0, loot 1, magnet 2) gives "+1
/// weapon", "+1 defense", "+1 loot" and "+2 magnet" lines with the localized names. GetMinusOrAdd
/// turns 3 into "+3", -2 into "-2" and 0 into an empty string. isOwned is false when there is no
/// game instance or hero.
/// </summary>
public ModelItem(int id, 
int frame, 
int weapon, 
int def, 
int speed, 
int loot, 
int magnet){_id=id;_frame=frame;_weapon=weapon;_def=def;_speed=speed;_loot=loot;_magnet=magnet;}public virtual int id{get{return _id;}}public virtual int frame{get{return _frame;}}public virtual bool available{get{int itemId=id;if(itemId == ModelItemEnum.ITEM_WEAPON_1.id || itemId == ModelItemEnum.ITEM_DEF_1.id || itemId == ModelItemEnum.ITEM_SPEED_1.id || itemId == ModelItemEnum.ITEM_MONEY_1.id || itemId == ModelItemEnum.ITEM_ALL_1.id){return true;}if(itemId == ModelItemEnum.ITEM_WEAPON_2.id || itemId == ModelItemEnum.ITEM_DEF_2.id || itemId == ModelItemEnum.ITEM_SPEED_2.id || itemId == ModelItemEnum.ITEM_MONEY_2.id || itemId == ModelItemEnum.ITEM_ALL_2.id){return AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_6);}if(itemId == ModelItemEnum.ITEM_WEAPON_3.id || itemId == ModelItemEnum.ITEM_DEF_3.id || itemId == ModelItemEnum.ITEM_SPEED_3.id || itemId == ModelItemEnum.ITEM_MONEY_3.id || itemId == ModelItemEnum.ITEM_ALL_3.id){return AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_7);}if(itemId == ModelItemEnum.ITEM_WEAPON_4.id || itemId == ModelItemEnum.ITEM_DEF_4.id || itemId == ModelItemEnum.ITEM_SPEED_4.id || itemId == ModelItemEnum.ITEM_MONEY_4.id || itemId == ModelItemEnum.ITEM_ALL_4.id){return AchievementManager.getinstance().IsBestowed(MetaTrophyEnum.TROPHY_8);}return true;}}public virtual int weapon{get{return _weapon;}}public virtual int def{get{return _def;}}public virtual int speed{get{return _speed;}}public virtual int loot{get{return _loot;}}public virtual int magnet{get{return _magnet;}}public virtual int cost{get{return MiscConstants.GetCostOf(this);}}public virtual int sellCost{get{return MiscConstants.GetSellCostOf(this);}}public virtual string descStr{get{string str=string.Empty;if(weapon != 0){str=str + GetMinusOrAdd(weapon) + " " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_WEAPON) + "\n";}if(def != 0){str=str + GetMinusOrAdd(def) + " " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_DEFENSE) + "\n";}if(speed != 0){str=str + GetMinusOrAdd(speed) + " " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_SPEED) + "\n";}if(loot != 0){str=str + GetMinusOrAdd(loot) + " " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_LOOT) + "\n";}if(magnet != 0){str=str + GetMinusOrAdd(magnet) + " " + TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MAGNET) + "\n";}return str;}}public virtual string GetMinusOrAdd(int value){return ((value > 0))?("+" + value):(((value < 0))?(string.Empty + value):(string.Empty));}public virtual bool isOwned{get{return ((((SK_Game.instance) == (null))?(false):((((SK_Game.instance.metaHero) == (null))?(false):(SK_Game.instance.metaHero.IsOwned(this))))));}}}
