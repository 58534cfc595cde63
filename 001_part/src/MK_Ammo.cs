/// <summary>
/// Base ammo that owns an AnimationView on its animation container. Init loads the animation chosen
/// by the animId override, and Destroy releases the view after the base cleanup.
/// </summary>
[System.Serializable]
public class MK_Ammo : Ammo {
    public MK_Ammo() {
    }
    private AnimationView _animView;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _animView = new AnimationView(this.animationContainer);
        _animView.SetAnim(animId);
    }
    public override void Destroy() {
        base.Destroy();
        _animView.Destroy();
    }
    protected override int animId => -1;
    public override FlashAnimation anim => _animView.anim;
    public override AnimationView animView => _animView;
}
