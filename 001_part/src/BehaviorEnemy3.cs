/// <summary>
/// Makes an enemy chase the hero and fire along its heading while the hero is alive. Each call
/// points a unit-length move vector straight at the hero and copies it into the aim. Once the hero
/// is dead, the enemy's movement is zeroed, but this branch does not clear handleShoot.
/// </summary>
[System.Serializable]
public class BehaviorEnemy3 : Behavior {
    public BehaviorEnemy3() {
    }
    private SK_Actor _actor;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _actor = null;
    }
    public override void Control(Game context, IControllable actor) {
        base.Control(context, actor);
        if (((object) _actor) == null) _actor = (object) actor as SK_Actor;
        if (!((SK_Actor) ((object) context as SK_Game).hero).isDead) {
            _actor.handleMove.x = ((object) context as SK_Game).hero.px - _actor.px;
            _actor.handleMove.y = ((object) context as SK_Game).hero.py - _actor.py;
            _actor.handleMove.normalize(1);
            _actor.handleAim.x = _actor.handleMove.x;
            _actor.handleAim.y = _actor.handleMove.y;
            _actor.handleShoot = true;
        } else {
            _actor.handleMove.x = 0;
            _actor.handleMove.y = 0;
        }
    }
}
