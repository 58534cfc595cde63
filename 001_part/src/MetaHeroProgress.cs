/*
 * Tracks the hero's state: gold, score and gold gained in SecureNumber wrappers, a ship upgrade
 * whose level unlocks up to five equipment slots, and an inventory array of shop items that are
 * not equipped. Purchases and sales go through Buy, Buy2 and Sell, which check gold and room,
 * change state, then refresh the hero and every screen. Buy2 hands each new item to AutoEquip,
 * which moves it out of the inventory into the first free unlocked slot. The stat getters sum the
 * five slots' item stats and clamp each total to 1–8, and the ingame getters turn those levels
 * into combat values through fixed tables.
 */
using System;

[System.Serializable]
public class MetaHeroProgress 
{
	private MetaUpgrade _ship;
	private SecureNumber _score;
	private SecureNumber _gold;
	private SecureNumber _goldGained;
	private UnityScript.Lang.Array _inv;
	private MetaShopItem _equipSlot0;
	private MetaShopItem _equipSlot1;
	private MetaShopItem _equipSlot2;
	private MetaShopItem _equipSlot3;
	private MetaShopItem _equipSlot4;
    
	
	public MetaHeroProgress ()
	{
		_ship		= new MetaUpgrade(MiscConstants.GetUpgradeShipArray());
		_score		= new SecureNumber(0);
		_gold		= new SecureNumber(0);
		_goldGained	= new SecureNumber(0);
		_inv		= new UnityScript.Lang.Array();
		
		// Empty slots hold the MetaShopItem.NULL sentinel. The stat getters and IsOwned read
		// modelItem on all five slots, empty or not, and comparison against NULL is how every
		// method tells that a slot is free.
		_equipSlot0 = MetaShopItem.NULL;
		_equipSlot1 = MetaShopItem.NULL;
		_equipSlot2 = MetaShopItem.NULL;
		_equipSlot3 = MetaShopItem.NULL;
		_equipSlot4 = MetaShopItem.NULL;
	}
	
	public virtual void Clear ()
	{
		_ship.upgradeValue	= 0;
		_score.value		= 0;
		// Gold is not zeroed but reloaded from the saved total in SK_GameProgress, while score and
		// gold gained restart at 0.
		_gold.value			= SK_GameProgress.getgameProgess().goldTotal;
		_goldGained.value	= 0;
		
		// The inventory is emptied in place rather than replaced, so a caller still holding the
		// array from the inv getter sees it empty.
		while (_inv.length > 0)
			_inv.shift();
		
		_equipSlot0 = MetaShopItem.NULL;
		_equipSlot1 = MetaShopItem.NULL;
		_equipSlot2 = MetaShopItem.NULL;
		_equipSlot3 = MetaShopItem.NULL;
		_equipSlot4 = MetaShopItem.NULL;
	}
	
	/// <summary>
	/// Counts equipped slots, not inventory entries, against the ship level: at level 2 with two
	/// slots filled this is false, whatever the inventory holds.
	/// </summary>
	virtual public bool EnoughSpaceInInventory () { return numUpgrade < _ship.crntLevel; }
	virtual public bool EnoughMoney2 (ModelItem m) { return m.cost <= _gold.value; }
	virtual public bool EnoughMoney (MetaUpgrade m) { return m.xpToNext <= _gold.value; }
	/// <summary>
	/// shipCrntCapacity always returns 0, so this holds whenever the level's max capacity is above
	/// 0.
	/// </summary>
	virtual public bool EnoughCapacity () { return this.shipCrntCapacity < this.shipMaxCapacity; }
	
	virtual public bool Buy (MetaUpgrade m)
	{
		// Both checks run before any change, so a refusal shows a message box, returns false and
		// leaves gold and the upgrade untouched.
		if (!this.EnoughMoney(m))
		{
			FF_Main.ShowMsgBox(SK_TextFactory.ID_QUESTION_NOT_ENOUGH_MONEY);
			return false;
		}
		
		// Buying the ship upgrade itself skips the capacity check; any other upgrade must pass it.
		if (m != this.ship && !this.EnoughCapacity())
		{
			FF_Main.ShowMsgBox(SK_TextFactory.ID_QUESTION_NOT_ENOUGH_PLACE);
			return false;
		}
		
		_gold.value -= m.xpToNext;
		m.upgradeValue = m.xpToNext;
		SK_Game.instance.hero.Refresh();
		ScreenManager.getinstance().RefreshAll();
		return true;
	}
	
	virtual public bool Buy2 (ModelItem m)
	{
		if (!this.EnoughMoney2(m))
		{
			FF_Main.ShowMsgBox(SK_TextFactory.ID_QUESTION_NOT_ENOUGH_MONEY);
			return false;
		}
		
		if (!EnoughSpaceInInventory())
		{
			FF_Main.ShowMsgBox(SK_TextFactory.ID_QUESTION_INVENTORY_FULL);
			return false;
		}
		
		// Gold is deducted before the item is created and pushed. AutoEquip then pulls the item
		// straight back out of the inventory if a free unlocked slot exists, and the trophy is
		// granted on every successful purchase.
		_gold.value -= m.cost;
		MetaShopItem metaShopItem = new MetaShopItem(m);
		_inv.push(metaShopItem);
		AutoEquip(metaShopItem);
		SK_Game.instance.hero.Refresh();
		AchievementManager.getinstance().BestowAchievement(MetaTrophyEnum.TROPHY_10);
		ScreenManager.getinstance().RefreshAll();
		return true;
	}
	
	virtual public bool Sell (MetaShopItem m)
	{
		bool foundInInv = false;
		// Unequipping first pushes a worn item back into the inventory, so the search below also
		// finds equipped items and they can be sold.
		this.Unequip(m);
		
		for (int i = 0; i < _inv.length; ++i)
		if (_inv[i] as MetaShopItem == m)
		{
			_inv.splice(i, 1);
			foundInInv = true;
		}
		
		// An item in neither the inventory nor a slot returns false, with no gold paid and no
		// state changed.
		if (foundInInv)
		{
			_gold.value += m.modelItem.sellCost;
			SK_Game.instance.hero.Refresh();
			ScreenManager.getinstance().RefreshAll();
			return true;
		}
		
		return false;
	}
	
	virtual public void AutoEquip (MetaShopItem m)
	{
		// Slots are tried in order 0 to 4, each only if the ship level reaches the slot number
		// plus one. The first EquipSlot call that succeeds removes m from the inventory, so the
		// later calls find nothing and do nothing. For example, at level 3 with slot 0 filled, m
		// lands in slot 1 only. If every unlocked slot is taken, m stays in the inventory.
		if (this._ship.crntLevel >= 1 && _equipSlot0 == MetaShopItem.NULL)
		this.EquipSlot(m, 0, false);
		
		if (this._ship.crntLevel >= 2 && _equipSlot1 == MetaShopItem.NULL)
		this.EquipSlot(m, 1, false);
		
		if (this._ship.crntLevel >= 3 && _equipSlot2 == MetaShopItem.NULL)
		this.EquipSlot(m, 2, false);
		
		if (this._ship.crntLevel >= 4 && _equipSlot3 == MetaShopItem.NULL)
		this.EquipSlot(m, 3, false);
		
		if (this._ship.crntLevel >= 5 && _equipSlot4 == MetaShopItem.NULL)
		this.EquipSlot(m, 4, false);
	}
	
	virtual public void EquipSlot (MetaShopItem m, int id, bool playSound)
	{
		// m must be in the inventory; if it is not found there, no slot changes.
		bool foundInInv = false;
		
		for (int i = 0; i < _inv.length; ++i) 
		if (_inv[i] as MetaShopItem == m)
		{
			_inv.splice(i, 1);
			foundInInv = true;
		}
		
		if (foundInInv)
		{
			// Clears any slot that already holds m without pushing it back, since m has just left
			// the inventory and must end up in one place only.
			this.Unequip(m, false);
			
			// Whatever occupies the target slot is unequipped back into the inventory before m
			// takes its place; an empty slot's sentinel is ignored by Unequip.
			switch (id)
			{
				case 0:
					this.Unequip(_equipSlot0);
					_equipSlot0 = m;
					break;
				
				case 1:
					this.Unequip(_equipSlot1);
					_equipSlot1 = m;
					break;
					
				case 2:
					this.Unequip(_equipSlot2);
					_equipSlot2 = m;
					break;
				
				case 3:
					this.Unequip(_equipSlot3);
					_equipSlot3 = m;
					break;
				
				case 4:
					this.Unequip(_equipSlot4);
					_equipSlot4 = m;
					break;
			}
		}
	}
	
	virtual public void Unequip (MetaShopItem m)
	{
		this.Unequip(m, true);
	}
	
	virtual public void Unequip (MetaShopItem m, bool addInInv)
	{
		// The sentinel is never unequipped, and the else-if chain clears only the first slot
		// holding m; an item in no slot changes nothing.
		if (m == MetaShopItem.NULL)
		return;
		
		if (_equipSlot0 == m)
		{
			this._equipSlot0 = MetaShopItem.NULL;
			
			if (addInInv)
			_inv.push(m);
		}
		else if (_equipSlot1 == m)
		{
			this._equipSlot1 = MetaShopItem.NULL;
			
			if (addInInv)
			_inv.push(m);
		}
		else if (_equipSlot2 == m)
		{
			this._equipSlot2 = MetaShopItem.NULL;
			
			if (addInInv)
			_inv.push(m);
		}
		else if (_equipSlot3 == m)
		{
			this._equipSlot3 = MetaShopItem.NULL;
			
			if (addInInv)
			_inv.push(m);
		}
		else if (_equipSlot4 == m)
		{
			this._equipSlot4 = MetaShopItem.NULL;
			
			if (addInInv)
			_inv.push(m);
		}
	}
	
	//
	// PUBLIC METHODS
	//
	virtual public int ingameSpd
	{
		get
		{
			// speed is clamped to 1–8, so this ranges from 3 to 10.
			return this.speed+2;
		}
	}
	
	virtual public int ingameShootSpd
	{
		get
		{
			// Fire rate falls as the defense total rises: def 1 gives 13 and def 8
			// gives 6.
			return (7 - (this.def-1)*(1))+6;
		}
	}
	
	virtual public int ingameDmg
	{
		get
		{
			return 1;
		}
	}
	
	virtual public int ingameMainAnimId
	{
		get
		{
			// weaponDmg is clamped to 1–8 by its getter, so one case always matches; levels 3 and
			// 4 share the same projectile.
			switch (this.weaponDmg)
			{
				case 1:
					return SK_AnimationFactory.ID_FX_AMMO1;
				
				case 2:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL2;
				
				case 3:
					return SK_AnimationFactory.ID_FX_AMMO2;
				
				case 4:
					return SK_AnimationFactory.ID_FX_AMMO2;
					
				case 5:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL5;
				
				case 6:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL6;
				
				case 7:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL7;
				
				case 8:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL8;
			}
			
			return -1;
		}
	}
	
	virtual public int ingameSideAnimId
	{
		get
		{
			// Levels 1 and 2 have no side shot: they return -1 here and 0 from ingameSideDmg.
			switch (this.weaponDmg)
			{
				case 3:
					return SK_AnimationFactory.ID_FX_AMMO1;
				
				case 4:
					return SK_AnimationFactory.ID_FX_AMMO1;
				
				case 5:
					return SK_AnimationFactory.ID_FX_AMMO1;
				
				case 6:
					return SK_AnimationFactory.ID_FX_AMMO1;
				
				case 7:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL2;
				
				case 8:
					return SK_AnimationFactory.ID_FX_AMMO_HERO_LVL2;
			}
			
			return -1;
		}
	}
	
	virtual public int ingameMainDmg
	{
		get
		{
			switch (this.weaponDmg)
			{
				case 1:
					return 1;
				
				case 2:
					return 2;
				
				case 3:
					return 3;
				
				case 4:
					return 3;
				
				case 5:
					return 4;
				
				case 6:
					return 5;
				
				case 7:
					return 6;
				
				case 8:
					return 7;
			}
			
			return 0;
		}
	}
	
	virtual public int ingameSideDmg
	{
		get
		{
			switch (this.weaponDmg)
			{
				case 3:
				return 1;
				
				case 4:
				return 1;
				
				case 5:
				return 1;
				
				case 6:
				return 1;
				
				case 7:
				return 2;
				
				case 8:
				return 3;
			}
			
			return 0;
		}
	}
	
	virtual public int ingameAmmoSpeed
	{
		get
		{
			// weaponDmg is already whole, so the floor changes nothing; levels 1–8 give speeds
			// 11–18.
			return (int)(Math.floor(this.weaponDmg) + 10);
		}
	}
	
	virtual public int ingameMaxHp
	{
		get
		{
			return this.hp;
		}
	}
	
	virtual public float ingameGoldBoost
	{
		get
		{
			// Each loot level above 1 adds half the base value: loot 1 gives 1.0, loot 3 gives 2.0
			// and loot 8 gives 4.5.
			return (this.loot-1)*0.5f+1;
		}
	}
	
	virtual public int ingameMagnetRadius
	{
		get
		{
			// Level 1 has no magnet; levels 2 to 8 give 100², 150² and so on up to 400², rising by
			// 50 before squaring at each level.
			switch (magnet)
			{
				case 1:
					return 0;
					
				case 2:
					return 10000;
					
				case 3:
					return 22500;
				
				case 4:
					return 40000;
				
				case 5:
					return 62500;
				
				case 6:
					return 90000;
				
				case 7:
					return 122500;
				
				case 8:
					return 160000;
			}
			
			return 0;
		}
	}
	
	virtual public int ingameMagnetSpeed
	{
		get
		{
			// Magnet speed steps up only at levels 5 and 8: 1 for levels 1–4, 2 for 5–7 and 3 for
			// 8.
			switch (magnet)
			{
				case 1:
						return 1;
					
				case 2:
					return 1;
					
				case 3:
					return 1;
				
				case 4:
					return 1;
				
				case 5:
					return 2;
				
				case 6:
					return 2;
				
				case 7:
					return 2;
				
				case 8:
					return 3;
			}
			
			return 0;
		}
	}
	
	virtual public float gold
	{
		get
		{
			return _gold.value;
		}
		set
		{
			_gold.value = value;
		}
	}
	
	virtual public int hp
	{
		get
		{
			// Starts at 3 hit points on ship level 1 and adds one per level.
			return 3+(_ship.crntLevel-1);
		}
	}
	
	virtual public int def
	{
		get
		{
			// Adds all five slots' def values plus 1, then clamps the total to 1–8: items giving 2
			// and 3 yield 6, and a slot sum of 10 yields 8. The speed, weaponDmg, loot and magnet
			// getters below follow the same rule.
			return (int)Math.max(1, Math.min(8, _equipSlot0.modelItem.def+
											_equipSlot1.modelItem.def+
											_equipSlot2.modelItem.def+
											_equipSlot3.modelItem.def+
											_equipSlot4.modelItem.def + 1));
		}
	}
	
	virtual public int speed
	{
		get
		{
			return (int)Math.max(1, Math.min(8, _equipSlot0.modelItem.speed+
											_equipSlot1.modelItem.speed+
											_equipSlot2.modelItem.speed+
											_equipSlot3.modelItem.speed+
											_equipSlot4.modelItem.speed + 1));
		}
	}
	
	virtual public int weaponDmg
	{
		get
		{
			return (int)Math.max(1, Math.min(8, _equipSlot0.modelItem.weapon+
											_equipSlot1.modelItem.weapon+
											_equipSlot2.modelItem.weapon+
											_equipSlot3.modelItem.weapon+
											_equipSlot4.modelItem.weapon + 1));
		}
	}
	
	virtual public int loot
	{
		get
		{
			return (int)Math.max(1, Math.min(8, _equipSlot0.modelItem.loot+
											_equipSlot1.modelItem.loot+
											_equipSlot2.modelItem.loot+
											_equipSlot3.modelItem.loot+
											_equipSlot4.modelItem.loot + 1));
		}
	}
	
	virtual public int magnet
	{
		get
		{
			return (int)Math.max(1, Math.min(8, _equipSlot0.modelItem.magnet+
											_equipSlot1.modelItem.magnet+
											_equipSlot2.modelItem.magnet+
											_equipSlot3.modelItem.magnet+
											_equipSlot4.modelItem.magnet + 1));
		}
	}
	
	virtual public MetaUpgrade ship
	{
		get
		{
			return _ship;
		}
	}
	
	virtual public int shipCrntCapacity
	{
		get
		{
			return 0;
		}
	}
	
	virtual public int shipMaxCapacity
	{
		get
		{
			return MiscConstants.GetMaxCapacityOfLvl(_ship.crntLevel);
		}
	}
	
	virtual public UnityScript.Lang.Array inv
	{
		get
		{
			// Returns the live array, so changes made by callers alter this inventory.
			return _inv;
		}
	}
	
	virtual public MetaShopItem equipSlot0
	{
		get
		{
			return _equipSlot0;
		}
	}
	
	virtual public MetaShopItem equipSlot1
	{
		get
		{
			return _equipSlot1;
		}
	}
	
	virtual public MetaShopItem equipSlot2
	{
		get
		{
			return _equipSlot2;
		}
	}
	
	virtual public MetaShopItem equipSlot3
	{
		get
		{
			return _equipSlot3;
		}
	}
	
	virtual public MetaShopItem equipSlot4
	{
		get
		{
			return _equipSlot4;
		}
	}
	
	virtual public int score
	{
		get
		{
			return (int)_score.value;
		}
		set
		{
			_score.value = value;
		}
	}
	
	virtual public int goldGained
	{
		get
		{
			return (int)_goldGained.value;
		}
		set
		{
			_goldGained.value = value;
		}
	}
	
	virtual public bool hasUpgrade
	{
		get
		{
			return this.numUpgrade > 0;
		}
	}
	
	virtual public int numUpgrade
	{
		get
		{
			int count = 0;
	
			if (_equipSlot0 != MetaShopItem.NULL)
			count++;
			if (_equipSlot1 != MetaShopItem.NULL)
			count++;
			if (_equipSlot2 != MetaShopItem.NULL)
			count++;
			if (_equipSlot3 != MetaShopItem.NULL)
			count++;
			if (_equipSlot4 != MetaShopItem.NULL)
			count++;
	
			return count;
		}
	}
	
	virtual public bool IsOwned(ModelItem m)
	{
		// Ownership is matched by model id, not by object, across the inventory and then all five
		// slots, so any item built from the same model counts.
		for (int i = 0; i < this.inv.length; i++)
		if ((this.inv[i] as MetaShopItem).modelItem.id == m.id)
		return true;
	
		if (_equipSlot0.modelItem.id == m.id)
		return true;
		if (_equipSlot1.modelItem.id == m.id)
		return true;
		if (_equipSlot2.modelItem.id == m.id)
		return true;
		if (_equipSlot3.modelItem.id == m.id)
		return true;
		if (_equipSlot4.modelItem.id == m.id)
		return true;
		
		return false;
	}
}
