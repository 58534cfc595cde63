/*
 * Registers the four item classes with the item factory and stores the id each registration
 * returns.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class SK_ItemFactory : ItemFactory
{
	static public int ID_ITEM_CASH1;
	static public int ID_ITEM_CASH2;
	static public int ID_ITEM_CASH3;
	static public int ID_ITEM_HP;
	
	public SK_ItemFactory ()
	{
		// The ids are set in the constructor, so they hold real values only after a factory has
		// been created.
		ID_ITEM_CASH1 = 	PushClassLink(typeof(CashBonus1));
		ID_ITEM_CASH2 = 	PushClassLink(typeof(CashBonus2));
		ID_ITEM_CASH3 = 	PushClassLink(typeof(CashBonus3));
		ID_ITEM_HP = 		PushClassLink(typeof(HpItem));
	}
	
}
