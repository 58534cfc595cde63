/*
 * Builds meta descriptions for each enemy and boss type this game spawns, and finds the enemy
 * closest to a point. Each CreateMeta method picks an SK_EnemyFactory ID and a hit-point constant.
 * For most types it also adds a behaviour seeded with the camera position at that moment. All of
 * them then call CreateMetaEnemy, which asks SK_MetaManager for an MK actor with ENEMY1_TEAM and
 * ALLY1_TEAM as its two team arguments, on the action layer.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class SK_EnemyManager : EnemyManager
{
    public SK_EnemyManager(Game context, EnemyFactory enemyFactory)
        : base(context, enemyFactory)
    {
    }

    public override MetaMKActor CreateMetaEnemy(int instanceType, int x, int y, int vx, int vy, int hp, MetaBehavior metaBehavior)
    {
        // The argument order differs from this method's signature: hp is passed before vx and vy,
        // so reordering here would feed a velocity into hit points.
        return SK_MetaManager.gettypedInstance().CreateCustomMetaMKActor(SK_MetaFactory.ID_META_MK_ACTOR, instanceType, x, y, hp, vx, vy, context.teamFactory.ENEMY1_TEAM, context.teamFactory.ALLY1_TEAM, context.actionLayer.metaLayer, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaBoss1(int x, int y)
    {
        // The float array holds the camera X and Y as read at creation time.
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_BOSS_1, new float[]{context.camera.GetX(), context.camera.GetY()});
        // Bosses start at rest with vx and vy at 0. The int cast truncates the hit-point constant,
        // so 120.9 would become 120.
        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS1, x, y, 0, 0, (int)MiscConstants.BOSS_1_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaBoss2Enemy1(int x, int y)
    {
        // The boss-2 minions get no behaviour and take their hit points from the
        // BOSS_1_ENEMY_LAYER constants: layer 1 here and layer 2 below.
        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS2_ENEMY1, x, y, 0, 0, (int)MiscConstants.BOSS_1_ENEMY_LAYER1_HP, null);
    }

    public virtual MetaMKActor CreateMetaBoss2Enemy2(int x, int y)
    {
        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS2_ENEMY2, x, y, 0, 0, (int)MiscConstants.BOSS_1_ENEMY_LAYER2_HP, null);
    }

    public virtual MetaMKActor CreateMetaBoss2(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_BOSS_2, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS2, x, y, 0, 0, (int)MiscConstants.BOSS_2_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaBoss3(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_BOSS_3, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS3, x, y, 0, 0, (int)MiscConstants.BOSS_3_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaBoss4(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_BOSS_4, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS4, x, y, 0, 0, (int)MiscConstants.BOSS_4_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaEnemy1(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ENEMY_1, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY1, x, y, 0, 0, (int)MiscConstants.ENEMY_1_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaEnemy2(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ENEMY_2, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY2, x, y, 0, 0, (int)MiscConstants.ENEMY_2_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaEnemy3(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ENEMY_3, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY3, x, y, 0, 0, (int)MiscConstants.ENEMY_3_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaEnemy4(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ENEMY_4, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY4, x, y, 0, 0, (int)MiscConstants.ENEMY_4_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaEnemy5(int x, int y)
    {
        MetaBehavior metaBehavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ENEMY_5, new float[]{context.camera.GetX(), context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY5, x, y, 0, 0, (int)MiscConstants.ENEMY_5_HP, metaBehavior);
    }

    public virtual MetaMKActor CreateMetaTreasure(int x, int y)
    {
        MetaBehavior metaBehavior = null;
        // The treasure passes a null behaviour, as the boss-2 minions do.
        return CreateMetaEnemy(SK_EnemyFactory.ID_ENEMY_TREASURE, x, y, 0, 0, (int)MiscConstants.ENEMY_TREASURE_HP, metaBehavior);
    }

    public override Actor GetNearestEnemy (int x, int y)
    {
        // With numActive 0 the loop never runs and null is returned.
        int minDist2 = int.MaxValue;
        Actor nearestEnemy = null;
        for (int i = 0; i < numActive; i++)
        {
            // Only the first numActive entries of activeFactoryObjects are scanned.
            Actor enemy = (activeFactoryObjects[i] as Actor);
            // Differences are truncated toward zero before squaring. From (10, 0), an enemy at
            // (13.7, 4.2) gives 3 and 4, so dist2 is 25.
            int distX = (int)(enemy.px - x);
            int distY = (int)(enemy.py - y);
            int dist2 = distX * distX + distY * distY;
            // Strict less-than keeps the earlier enemy in the active list when two are at equal
            // distance.
            if (dist2 < minDist2)
            {
                nearestEnemy = enemy;
                minDist2 = dist2;
            }
        }
        
        return nearestEnemy;
    }
}
