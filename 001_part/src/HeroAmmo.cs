/// <summary>
/// Hero projectile that flies along its velocity, with its sprite rotated to face that velocity.
/// Each Update moves it by vx and vy scaled by game speed and counts down a detection timer. When
/// the timer expires, it resets to 2 and MakeSplashDmg is called with radius 400. A reported hit
/// destroys the ammo, and so does leaving the camera's field of view.
/// </summary>
[System.Serializable]
public class HeroAmmo : MK_Ammo {
    public HeroAmmo() {
    }
    private float _maxScale;
    private float _scale;
    private int _rayonDmg;
    private double _waitBetweenDetection;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        this.anim.rotation = (double) EquationVecto.GetRotation((float) 0, this.vx, (float) 0, this.vy) - 90;
        _rayonDmg = 400;
        _scale = (float) 1;
        _maxScale = (float) 2;
        _waitBetweenDetection = (double) 2;
    }
    public override void Update(Game context) {
        base.Update(context);
        this.px = this.px + this.vx * context.speedManager.GetSpeed();
        this.py = this.py + this.vy * context.speedManager.GetSpeed();
        _waitBetweenDetection -= context.speedManager.GetSpeed();
        if (!(_waitBetweenDetection > 0)) {
            _waitBetweenDetection = (double) 2;
            if (MakeSplashDmg(_rayonDmg, false)) {
                context.ammoManager.DestroyAmmo(this);
                // Returns right after destruction so the field-of-view check below does not
                // destroy the same ammo a second time.
                return;
            }
        }
        if (!context.camera.IsInFieldOfView(this)) context.ammoManager.DestroyAmmo(this);
    }
    protected override int animId => metaSKAmmo.animId;
    protected override MetaSKAmmo metaSKAmmo => (object) this.metaInfo as MetaSKAmmo;
}
