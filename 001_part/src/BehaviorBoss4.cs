/// <summary>
/// Drives a boss around an ellipse centred on the camera, as BehaviorBoss1 does, while it fires at
/// the hero on every call. Each call eases the actor a tenth of the way toward the current ellipse
/// point, scaled by game speed. It also advances a horizontal sweep offset _x between about -300
/// and 300, twice as fast once specialActivated2 is set. The aim is computed last, as a unit vector
/// toward the hero's current position.
/// </summary>
[System.Serializable]
public class BehaviorBoss4 : Behavior {
    public BehaviorBoss4() {
    }
    private Boss4 _actor;
    private float _x;
    private bool _goingLeft;
    private float _rot;
    private float _radiusX;
    private float _radiusY;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _rot = 270;
        _x = 0;
        _actor = null;
        _radiusX = 300;
        _radiusY = 220;
    }
    public override void Control(Game context, IControllable actor) {
        base.Control(context, actor);
        if (((object) _actor) == null) _actor = (object) actor as Boss4;
        _actor.handleMove.x = (gotoEllipseX - _actor.px) * 0.1f * context.speedManager.GetSpeed();
        _actor.handleMove.y = (gotoEllipseY - _actor.py) * 0.1f * context.speedManager.GetSpeed();
        _actor.handleShoot = true;
        if (_goingLeft) {
            _x -= (!_actor.specialActivated2 ? 1 : 2) * context.speedManager.GetSpeed();
            if (!(_x >= -300)) _goingLeft = !_goingLeft;
        } else {
            _x += (!_actor.specialActivated2 ? 1 : 2) * context.speedManager.GetSpeed();
            if (!(_x <= 300)) _goingLeft = !_goingLeft;
        }
        // The angle grows by half a unit per speed unit, so at speed 1 it takes 720 calls to go
        // once through 360.
        _rot += 0.5f * context.speedManager.GetSpeed();
        if (!(_rot <= 360)) _rot -= 360;
        _actor.handleAim.x = SK_Game.instance.hero.px - _actor.px;
        _actor.handleAim.y = SK_Game.instance.hero.py - _actor.py;
        _actor.handleAim.normalize(1);
    }
    private int gotoEllipseX => (int) (EquationVecto.MyCos(_rot) * _radiusX + SK_Game.instance.camera.GetX());
    private int gotoEllipseY => (int) (EquationVecto.MySin(_rot) * _radiusY + SK_Game.instance.camera.GetY());
    private int gotoX => (int) (SK_Game.instance.camera.GetX() + _x);
    private int gotoY => (int) (SK_Game.instance.camera.GetYUpBorder(SK_Game.instance.actionLayer) + 100);
}
