/*
 * Builds the fixed catalogue of shop item models as static fields and gives each a sequential id
 * through Create, which also appends it to ALL. C# runs static initializers in textual order, so
 * _id and ALL are ready before the first Create call. The list order therefore sets the ids, and
 * GetFromId looks items up by those ids. The sentinel NULL is built directly and is never added to
 * ALL.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable()]
public class ModelItemEnum
{ 
/// <summary>
/// Counter shared by every Create call below; it starts at the int default of 0, so ITEM_WEAPON_1
/// gets id 0 and ITEM_ALL_4 gets id 19.
/// </summary>
[NonSerialized()]
private static int _id; 
/// <summary>
/// Every item made by Create, in declaration order; MetaShopItem.GetShopInv builds the shop from
/// it.
/// </summary>
[NonSerialized()]
public static UnityScript.Lang.Array ALL=new UnityScript.Lang.Array(); 
/// <summary>
/// Sentinel returned when a lookup fails; its id of -1 cannot clash with the ids 0 and up that the
/// counter hands out.
/// </summary>
[NonSerialized()]
public static ModelItem NULL=new ModelItem(-1, 21, 0, 0, 0, 0, 0); 
/// <summary>
/// Reordering or inserting entries in this list shifts every later id, and that changes what
/// GetFromId returns for a stored id.
/// </summary>
[NonSerialized()]
public static ModelItem ITEM_WEAPON_1=Create(_id++, 1, 1, 0, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_DEF_1=Create(_id++, 5, 0, 1, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_SPEED_1=Create(_id++, 9, 0, 0, 1, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_MONEY_1=Create(_id++, 13, 0, 0, 0, 1, 1); 
[NonSerialized()]
public static ModelItem ITEM_ALL_1=Create(_id++, 17, 0, 1, 1, 1, 1); 
[NonSerialized()]
public static ModelItem ITEM_WEAPON_2=Create(_id++, 2, 2, 0, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_DEF_2=Create(_id++, 6, 0, 2, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_SPEED_2=Create(_id++, 10, 0, 0, 2, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_MONEY_2=Create(_id++, 14, 0, 0, 0, 2, 2); 
[NonSerialized()]
public static ModelItem ITEM_ALL_2=Create(_id++, 18, 1, 1, 0, 1, 2); 
[NonSerialized()]
public static ModelItem ITEM_WEAPON_3=Create(_id++, 3, 3, 0, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_DEF_3=Create(_id++, 7, 0, 3, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_SPEED_3=Create(_id++, 11, 0, 0, 3, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_MONEY_3=Create(_id++, 15, 0, 0, 0, 3, 3); 
[NonSerialized()]
public static ModelItem ITEM_ALL_3=Create(_id++, 19, 1, 2, 1, 1, 2); 
[NonSerialized()]
public static ModelItem ITEM_WEAPON_4=Create(_id++, 4, 4, 0, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_DEF_4=Create(_id++, 8, 0, 4, 0, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_SPEED_4=Create(_id++, 12, 0, 0, 4, 0, 0); 
[NonSerialized()]
public static ModelItem ITEM_MONEY_4=Create(_id++, 16, 0, 0, 0, 4, 4); 
[NonSerialized()]
public static ModelItem ITEM_ALL_4=Create(_id++, 20, 1, 2, 2, 2, 2); 
/// <summary>
/// Create registers each model in ALL so GetFromId can find it; GetFromId does a linear scan of ALL
/// and returns NULL when no id matches, which also covers -1.
/// </summary>
public static ModelItem Create(int id, 
int frame, 
int weapon, 
int def, 
int speed, 
int loot, 
int magnet){ModelItem item=new ModelItem(id, frame, weapon, def, speed, loot, magnet);ALL.push(item);return item;}public static ModelItem GetFromId(int id){int i=0;ModelItem item;while(i < ALL.length){item=((ModelItem)(RuntimeServices.Coerce(ALL[i], typeof(ModelItem))));if(id == item.id){return item;}i=i + 1;}return NULL;}}
