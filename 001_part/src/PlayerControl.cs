/// <summary>
/// Turns player input into the hero's move, aim and shoot handles each frame. On platforms other
/// than iPhone and Android it chases the mouse. On those two it uses accelerometer, joystick or
/// touch control, as chosen by SK_VersionInfo, and each mode writes handleMove and gotoPos. The
/// hero then aims at the nearest enemy with lead for that enemy's velocity and always requests a
/// shot.
/// </summary>
[System.Serializable]
public class PlayerControl : Behavior {
    public PlayerControl() {
    }
    private Hero _hero;
    private bool _init;
    public override void Init(MetaObject metaObject, Game context) {
        _hero = null;
        _init = false;
    }
    public override void Control(Game context, IControllable actor) {
        base.Control(context, actor);
        if (!_init) _hero = (object) actor as Hero;
        if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.IPhonePlayer && UnityEngine.Application.platform != UnityEngine.RuntimePlatform.Android) {
            var screenMouseX = KeyManager.GetMousePos().x - UnityEngine.Screen.width * 0.5f;
            var screenMouseY = KeyManager.GetMousePos().y - UnityEngine.Screen.height * 0.5f;
            // Scales the mouse's offset from the screen centre into game units. For example, a
            // 1920-wide screen with a 960-wide game gives 400 pixels right as 200 units, which is
            // added to the camera X to form the world target.
            var horizontalPos = (int) (screenMouseX / (UnityEngine.Screen.width / ((float) context.metaGame.width + 0)));
            var verticalPos = (int) (screenMouseY / (UnityEngine.Screen.height / ((float) context.metaGame.height + 0)));
            var currentCamX = (int) context.camera.GetX();
            var currentCamY = (int) context.camera.GetY();
            currentCamX += horizontalPos;
            currentCamY += verticalPos;
            _hero.handleMove.x = currentCamX - _hero.px;
            _hero.handleMove.y = currentCamY - _hero.py;
            // Speed is truncated to int before it is compared with ingameSpd. Above the limit the
            // vector is cut to ingameSpd; otherwise it is halved, which slows the hero as it nears
            // the target.
            var heroSpeed = (int)_hero.handleMove.length;
            var maxSpeed = ((object) context as SK_Game).metaHero.ingameSpd;
            if (heroSpeed > maxSpeed) _hero.handleMove.normalize((double) maxSpeed); else {
                _hero.handleMove.x = _hero.handleMove.x * 0.5f;
                _hero.handleMove.y = _hero.handleMove.y * 0.5f;
            }
            _hero.gotoPos.x = currentCamX;
            _hero.gotoPos.y = currentCamY;
        } else if (SK_VersionInfo.IsControlAcc()) {
            var accel = KeyManager.FixAcceleration((UnityEngine.Vector3) UnityEngine.Input.acceleration);
            var maxSpeed = ((object) context as SK_Game).metaHero.ingameSpd;
            // Tilt maps to movement with swapped, negated axes: accel.y drives X and accel.x
            // drives Y, each scaled by 8 times the max speed before the same cut-or-halve step.
            _hero.handleMove.x = -accel.y * maxSpeed * 8;
            _hero.handleMove.y = -accel.x * maxSpeed * 8;
            var heroSpeed = (int) _hero.handleMove.length;
            if (heroSpeed > maxSpeed) _hero.handleMove.normalize((double) maxSpeed); else {
                _hero.handleMove.x = _hero.handleMove.x * 0.5f;
                _hero.handleMove.y = _hero.handleMove.y * 0.5f;
            }
            // gotoPos is projected 50 steps ahead along the move vector rather than taken from a
            // pointed-at position.
            _hero.gotoPos.x = _hero.px + _hero.handleMove.x * 50;
            _hero.gotoPos.y = _hero.py + _hero.handleMove.y * 50;
        } else if (SK_VersionInfo.IsControlJoystick()) {
            var speed = ((object) context as SK_Game).metaHero.ingameSpd;
            _hero.handleMove.x = FF_Main.joyStick.position.x * speed;
            // The joystick's Y is negated, and its position scales ingameSpd directly, with no
            // cut-or-halve step.
            _hero.handleMove.y = -FF_Main.joyStick.position.y * speed;
            _hero.gotoPos.x = _hero.px + _hero.handleMove.x * 50;
            _hero.gotoPos.y = _hero.py + _hero.handleMove.y * 50;
        } else if (SK_VersionInfo.IsControlTouch()) {
            // Without a touch, gotoPos keeps its last value, so the hero keeps closing on the last
            // touched point.
            if (KeyManager.HasTouches()) {
                var screenMouseX = KeyManager.GetMousePos().x - UnityEngine.Screen.width * 0.5f;
                var screenMouseY = KeyManager.GetMousePos().y - UnityEngine.Screen.height * 0.5f;
                var horizontalPos = (int) (screenMouseX / (UnityEngine.Screen.width / ((float) context.metaGame.width + 0)));
                var verticalPos = (int) (screenMouseY / (UnityEngine.Screen.height / ((float) context.metaGame.height + 0)));
                var currentCamX = (int) context.camera.GetX();
                var currentCamY = (int) context.camera.GetY();
                currentCamX += horizontalPos;
                currentCamY += verticalPos;
                _hero.gotoPos.x = currentCamX;
                _hero.gotoPos.y = currentCamY;
            }
            // Touch mode halves the gap before the cut-or-halve step, so under the limit the hero
            // moves a quarter of the remaining distance.
            _hero.handleMove.x = (_hero.gotoPos.x - _hero.px) * 0.5f;
            _hero.handleMove.y = (_hero.gotoPos.y - _hero.py) * 0.5f;
            var heroSpeed = (int) _hero.handleMove.length;
            var maxSpeed = ((object) context as SK_Game).metaHero.ingameSpd;
            if (heroSpeed > maxSpeed) _hero.handleMove.normalize((double) maxSpeed); else {
                _hero.handleMove.x = _hero.handleMove.x * 0.5f;
                _hero.handleMove.y = _hero.handleMove.y * 0.5f;
            }
        }
        var target = ((object) context.enemyManager as SK_EnemyManager).GetNearestEnemy((int) _hero.px, (int) _hero.py);
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) target, (object) null)) {
            _hero.handleAim.x = target.px - _hero.px;
            _hero.handleAim.y = target.py - _hero.py;
            var distance = (int) _hero.handleAim.length;
            // Leads the target by adding its velocity times distance / (15 × speed); e.g. distance
            // 300 at speed 1 adds 20 frames of the enemy's motion.
            _hero.handleAim.x = _hero.handleAim.x + target.vx * (distance / (15 * context.speedManager.GetSpeed()));
            _hero.handleAim.y = _hero.handleAim.y + target.vy * (distance / (15 * context.speedManager.GetSpeed()));
            _hero.handleAim.normalize((double) 1);
        } else {
            // With no enemy to target, the hero aims straight along +Y.
            _hero.handleAim.x = 0;
            _hero.handleAim.y = 1;
        }
        _hero.handleShoot = true;
    }
}
