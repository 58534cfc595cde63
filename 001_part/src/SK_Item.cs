/*
 * Defines the collectible items: a base SK_Item, three cash bonuses and a health item. Each
 * subclass supplies an animation id and a Collect action. The base class drifts toward a
 * spread-out target, gets pulled toward the hero once the magnet delay ends, fades out after its
 * lifetime runs out, and is collected when it is hit by ammo owned by player 1.
 */
using System;
using UnityEngine;

using Boo.Lang;

using UnityScript.Lang;

[Serializable]
public class CashBonus1 : SK_Item
{
	/// <summary>
	/// Each cash item adds its bonus amount to the game money and plays a collect effect at its
	/// position with its own animation.
	/// </summary>
	override protected void Collect (Hero hero)
	{
		base.Collect(hero);
		(context as SK_Game).AddMoney((int)MiscConstants.CASH1_BONUS);
		(context.gameEffectManager as SK_GameEffectManager).CreateCollectCoin((int)px, (int)py, animId);
	}
	
	override protected int animId
	{
	 	get { return SK_AnimationFactory.ID_FX_CASH; }
	}
}
[Serializable]
public class CashBonus2 : SK_Item
{
	override protected void Collect (Hero hero)
	{
		base.Collect(hero);
		(context as SK_Game).AddMoney((int)MiscConstants.CASH2_BONUS);
		(context.gameEffectManager as SK_GameEffectManager).CreateCollectCoin((int)px, (int)py, animId);
	}
	
	override protected int animId
	{
	 	get { return SK_AnimationFactory.ID_FX_CASH2; }
	}
}
[Serializable]
public class CashBonus3 : SK_Item
{
	override protected void Collect (Hero hero)
	{
		base.Collect(hero);
		(context as SK_Game).AddMoney((int)MiscConstants.CASH3_BONUS);
		(context.gameEffectManager as SK_GameEffectManager).CreateCollectCoin((int)px, (int)py, animId);
	}
	
	override protected int animId
	{
	 	get { return SK_AnimationFactory.ID_FX_CASH3; }
	}
}
[Serializable]
public class HpItem : SK_Item
{
	
	/// <summary>
	/// Adds one hit point to the hero, then plays the collect effect.
	/// </summary>
	override protected void Collect (Hero hero)
	{
		base.Collect(hero);
		((context as SK_Game).hero as SK_Actor).AddHp(1);
		(context.gameEffectManager as SK_GameEffectManager).CreateCollectCoin((int)px, (int)py, animId);
	}
	
	override protected int animId
	{
	 	get { return SK_AnimationFactory.ID_FX_HP; }
	}
}

[Serializable]
public class SK_Item : SK_Actor
{
	
	private FlashAnimation _anim;
	
	/// <summary>
	/// Lifetime in frames, reduced by the game speed each update.
	/// </summary>
	private float _frameToLive;
	/// <summary>
	/// Frames left before the magnet can pull the item.
	/// </summary>
	private float _frameBeforeMagnet;
	/// <summary>
	/// Set once the magnet has pulled the item; from then on it stops easing toward its drift
	/// target.
	/// </summary>
	private bool _magneted;
	
	/// <summary>
	/// Drift target, fixed in Init.
	/// </summary>
	private int _gotoX;
	private int _gotoY;
	
	public SK_Item ()
	{
		
	}
	
	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		
		// animId is virtual, so the subclass chooses the animation here; the base class returns
		// -1.
		_anim = AnimationManager.instance.CreateAnimation(animId);
		animationContainer.addChild(_anim);
		
		// values
		_frameToLive = 360;
		// At speed 1, the 360-frame lifetime and the 30-frame magnet delay are counted down one
		// per update.
		_frameBeforeMagnet = 30;

		SetRayon( 2 );
		
		// The spawn velocity is used only as an offset that sets where the item drifts to, not as
		// a per-frame speed.
		_gotoX = (int) (px + vx);
		_gotoY = (int) (py + vy);
		
		_magneted = false;
	}
	
	public override void Destroy ()
	{
		base.Destroy();
		DestroyAnimation();
	}
	
	private void DestroyAnimation ()
	{
		if(_anim != null)
		{
			AnimationManager.instance.Destroy(_anim);
			_anim = null;
		}
	}
	
	public override void Update (Game context)
	{
		base.Update(context);
		
		// Frame counters use the speed manager's value, so slower or faster game speed stretches
		// or shortens lifetimes.
		_frameToLive -= context.speedManager.GetSpeed();
		_anim.Update(context);
		
		if(_frameToLive <= 0)
		{
			// After its lifetime the item fades by 0.05 alpha per update, so from full alpha it is
			// removed after about 20 updates.
			animationContainer.alpha -= 0.05f;
			if(animationContainer.alpha <= 0)
				context.itemManager.DestroyActor(this);
		}
		
		if(_frameBeforeMagnet > 0)
			_frameBeforeMagnet -= context.speedManager.GetSpeed();
		
		int distToHero_x = (int)((context as SK_Game).hero.px - px);
		int distToHero_y = (int)((context as SK_Game).hero.py - py);

		// This is the squared distance, and it is compared directly against ingameMagnetRadius.
		int distToHero = distToHero_x * distToHero_x + distToHero_y * distToHero_y;
		
		MetaHeroProgress metaData = (context as SK_Game).metaHero;
		// The pull needs the hero in range, the delay over and the hero alive.
		if(distToHero <= metaData.ingameMagnetRadius && _frameBeforeMagnet <= 0 && !((context as SK_Game).hero as SK_Actor).isDead)
		{
			// Moves a fixed step on each axis toward the hero, whatever the real distance.
			px += (distToHero_x > 0 ? metaData.ingameMagnetSpeed : -metaData.ingameMagnetSpeed);
			py += (distToHero_y > 0 ? metaData.ingameMagnetSpeed : -metaData.ingameMagnetSpeed);
			
			_magneted = true;
		}
		else if(!_magneted)
		{
			// Eases 5% of the remaining gap per update; for example, px 100 with target 150 moves
			// to 102.5.
			px += (_gotoX - px) * 0.05f;
			py += (_gotoY - py) * 0.05f;
		}
	}
	
	override protected void Hit (Ammo ammo)
	{
		base.Hit(ammo);
		// Only ammo owned by player 1 collects the item; other hits only run the base handling.
		if(ammo.owner == context.GetPlayer1())
		{
			Hero hero = context.GetPlayer1()  as Hero;
			Collect(hero);
				
			// The health item plays its own sound as well as the money sound.
			if(this is HpItem)
				Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_HP_PLUS);
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_GET_MONEY);
			context.itemManager.DestroyActor(this);
		}
	}
	
	/// <summary>
	/// Empty in the base class; subclasses give the reward.
	/// </summary>
	virtual protected void Collect (Hero hero)
	{
	}
	
	override protected int animId
	{
	 	get { return -1; }
	}

}
