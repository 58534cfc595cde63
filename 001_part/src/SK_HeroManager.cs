/*
 * Builds the player's meta hero at a given position, linked to the Hero class through
 * SK_HeroFactory.ID_HERO. It gets a player behaviour meta, is allied to ALLY1_TEAM against
 * ENEMY1_TEAM on the action layer, and is then given the first meta weapon.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class SK_HeroManager : HeroManager
{
    public SK_HeroManager(Game context, ObjectFactory heroFactory) : base(context, heroFactory)
    {
    }

    public virtual MetaMKHero CreateMetaHero(int x, int y)
    {
        MetaBehavior behavior = SK_MetaManager.gettypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_PLAYER, null);
        MetaMKHero metaHero = SK_MetaManager.gettypedInstance().CreateCustomMetaMKActor(SK_MetaFactory.ID_META_MK_HERO, SK_HeroFactory.ID_HERO, x, y, 1, 0, 0, context.teamFactory.ALLY1_TEAM, context.teamFactory.ENEMY1_TEAM, context.actionLayer.metaLayer, behavior) as MetaMKHero;
        metaHero.metaWeapon = (context.weaponManager as SK_WeaponManager).CreateMetaWeapon1();
        return metaHero;
    }
}
