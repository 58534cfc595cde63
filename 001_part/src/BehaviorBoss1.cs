/// <summary>
/// Steers a boss along an ellipse centred on the camera while it keeps aiming and firing at the
/// hero. Each Control call sets the move vector to a tenth of the gap between the actor and the
/// current ellipse point, scaled by game speed. It also points a unit aim vector at the hero and
/// advances the angle that picks the point.
/// </summary>
[System.Serializable]
public class BehaviorBoss1 : Behavior {
    public BehaviorBoss1() {
    }
    private SK_Actor _actor;
    private float _rot;
    private float _radiusX;
    private float _radiusY;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _radiusX = 300;
        _radiusY = 220;
        _rot = 270;
        _actor = null;
    }
    public override void Control(Game context, IControllable actor) {
        base.Control(context, actor);
        if (((object) _actor) == null) _actor = (object) actor as SK_Actor;
        _actor.handleMove.x = (gotoX - _actor.px) * 0.1f * context.speedManager.GetSpeed();
        _actor.handleMove.y = (gotoY - _actor.py) * 0.1f * context.speedManager.GetSpeed();
        _actor.handleAim.x = SK_Game.instance.hero.px - _actor.px;
        _actor.handleAim.y = SK_Game.instance.hero.py - _actor.py;
        _actor.handleAim.normalize(1);
        _actor.handleShoot = true;
        _rot += 0.5f * context.speedManager.GetSpeed();
        // Keeps the angle from growing without bound, e.g. 359.8 + 0.5 = 360.3 becomes 0.3.
        if (!(_rot <= 360)) _rot -= 360;
    }
    private int gotoX => (int) (EquationVecto.MyCos(_rot) * _radiusX + SK_Game.instance.camera.GetX());
    private int gotoY => (int) (EquationVecto.MySin(_rot) * _radiusY + SK_Game.instance.camera.GetY());
}
