/// <summary>
/// Sends an enemy in a straight line toward a fixed point read from the behavior's first two
/// parameters. The heading is computed only once, on the first Control call, from the actor's
/// position at that moment and normalized to length 2. The same move vector is then reused on every
/// call, so the enemy does not stop at the point.
/// </summary>
[System.Serializable]
public class BehaviorEnemy1 : Behavior {
    public BehaviorEnemy1() {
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
            _moveTo.normalize(2);
        }
        _actor.handleMove.x = _moveTo.x;
        _actor.handleMove.y = _moveTo.y;
    }
}
