/// <summary>
/// Moves an enemy in a fixed straight line toward the point given by the behavior's first two
/// parameters, with a move vector of length 4. The heading is taken once, from the actor's position
/// on the first Control call, and reused on every later call, so the enemy keeps going past the
/// point.
/// </summary>
[System.Serializable]
public class BehaviorEnemy2 : Behavior {
    public BehaviorEnemy2() {
    }
    private double _gotoX;
    private double _gotoY;
    private Point _moveTo;
    private SK_Actor _actor;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _gotoX = Boo.Lang.Runtime.RuntimeServices.UnboxDouble((object) metaBehavior.param[0]);
        _gotoY = Boo.Lang.Runtime.RuntimeServices.UnboxDouble((object) metaBehavior.param[1]);
        _moveTo = new Point();
        _actor = null;
    }
    public override void Control(Game context, IControllable actor) {
        base.Control(context, actor);
        if (((object) _actor) == null) {
            _actor = (object) actor as SK_Actor;
            _moveTo.x = (float) (_gotoX - _actor.px);
            _moveTo.y = (float) (_gotoY - _actor.py);
            _moveTo.normalize(4);
        }
        _actor.handleMove.x = _moveTo.x;
        _actor.handleMove.y = _moveTo.y;
    }
}
