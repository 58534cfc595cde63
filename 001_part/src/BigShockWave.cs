/// <summary>
/// Effect ammo that grows from scale 1 toward 2 while fading out, then removes itself. Each Update
/// closes 10% of the remaining gap, and alpha is set to 2 - scale, so it falls from 1 toward 0. The
/// gap shrinks as 0.9 to the power of n and drops below 0.01 after about 44 updates, when the ammo
/// is destroyed.
/// </summary>
[System.Serializable]
public class BigShockWave : MK_Ammo {
    public BigShockWave() {
    }
    private float _scale;
    private float _maxScale;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _scale = 1;
        _maxScale = 2;
    }
    public override void Update(Game context) {
        base.Update(context);
        _scale += (_maxScale - _scale) * 0.1f;
        ((DisplayObject) this.animationContainer).alpha = (double) 2 - _scale;
        ((DisplayObject) this.animationContainer).scaleX = ((DisplayObject) this.animationContainer).scaleY = (double) _scale;
        if (!(_maxScale - _scale >= 0.01f)) context.ammoManager.DestroyAmmo((Actor) this);
    }
    protected override int animId => SK_AnimationFactory.ID_FX_BIGSHOCKWAVE;
}
