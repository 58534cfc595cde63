/*
 * A treasure enemy that reports canDoDmg false and registers itself with the in-game treasure view
 * while it is alive. It expires on a timer: Update drains the timer by game speed and each hit
 * extends it. On expiry it leaves a fading effect at its position and removes itself through the
 * enemy manager.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class EnemyTreasure : Enemy
{
    private Double _timeToLive;
    
    public EnemyTreasure()
    {
    }
    
    public override void Init (MetaObject metaObject, Game context)
    {
        base.Init (metaObject, context);
        // 15 * 60 = 900, so at speed 1 the treasure lasts 900 Update calls, and each Hit adds 30
        // more.
        _timeToLive = 15 * 60;
        (context as SK_Game).ingame.treasureView.SetTreasure(this);
        animationContainer.scaleX = Math.random() <= 0.50f ? 1 : -1;
    }

    public override void Destroy ()
    {
        (context as SK_Game).ingame.treasureView.SetTreasure(null);
        base.Destroy ();
    }

    public override void Update (Game context)
    {
        base.Update (context);
        _timeToLive -= context.speedManager.GetSpeed();
        if (_timeToLive <= 0)
        {
            (context.gameEffectManager as SK_GameEffectManager).CreateFading ((int)px, (int)py, animId, 0);
            context.enemyManager.DestroyActor(this);
        }
    }

    protected override int animId
    {
        get
        {
            return SK_AnimationFactory.ID_FX_TREASURE;
        }
    }    
    
    protected override void SpawnItems()
    {
        base.SpawnItems();
        // Gold is truncated twice: a constant of 2.5 at level 3 gives 7, and a boost of 1.5 then
        // gives 10. The current level event must be a LevelEvent1, or the as-cast yields null and
        // this line throws.
        int goldToSpawn = (int)(MiscConstants.ENEMY_TREASURE_GOLD * (context.levelEventManager.GetCurrentLevelEvent() as LevelEvent1).metaBossSpawn.crntLevel);
        goldToSpawn = (int)(goldToSpawn * (context as SK_Game).metaHero.ingameGoldBoost);
        (context.itemManager as SK_ItemManager).SpawnCashFor (goldToSpawn, (int)px, (int)py);
    }

    protected override void Hit(Ammo ammo)
    {
        base.Hit(ammo);
        _timeToLive += 30;
    }

    public override bool autoDieOnCamera
    {
        get
        {
            return false;
        }
    }    
    
    public override bool canDoDmg
    {
        get
        {
            return false;
        }
    }
}
