/// <summary>
/// Sweeps a boss back and forth along a horizontal line at a fixed offset of 100 from the camera's
/// upper border of the action layer, while it aims and fires at the hero. _x is an offset from the
/// camera X that moves by one unit per speed unit, or two once the actor's specialActivated2 flag
/// is set. The move vector closes a tenth of the gap to that point on each call.
/// </summary>
[System.Serializable]
public class BehaviorBoss3 : Behavior {
    public BehaviorBoss3() {
    }
    private Boss3 _actor;
    private float _x;
    private bool _goingLeft;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _x = 0;
        _actor = null;
    }
    public override void Control(Game context, IControllable actor) {
        base.Control(context, actor);
        if (((object) _actor) == null) _actor = (object) actor as Boss3;
        _actor.handleMove.x = (gotoX - _actor.px) * 0.1f * context.speedManager.GetSpeed();
        _actor.handleMove.y = (gotoY - _actor.py) * 0.1f * context.speedManager.GetSpeed();
        _actor.handleAim.x = SK_Game.instance.hero.px - _actor.px;
        _actor.handleAim.y = SK_Game.instance.hero.py - _actor.py;
        _actor.handleAim.normalize(1);
        _actor.handleShoot = true;
        if (_goingLeft) {
            _x -= (!_actor.specialActivated2 ? 1 : 2) * context.speedManager.GetSpeed();
            // The direction flips only after _x has passed the bound, so it can end slightly
            // beyond -300 or 300 before turning back.
            if (!(_x >= -300)) _goingLeft = !_goingLeft;
        } else {
            _x += (!_actor.specialActivated2 ? 1 : 2) * context.speedManager.GetSpeed();
            if (!(_x <= 300)) _goingLeft = !_goingLeft;
        }
    }
    private int gotoX => (int) (SK_Game.instance.camera.GetX() + _x);
    private int gotoY => (int) (SK_Game.instance.camera.GetYUpBorder(SK_Game.instance.actionLayer) + 100);
}
