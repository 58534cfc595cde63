/// <summary>
/// Game actor with a collision circle, secure hit points, a pluggable behavior and an optional
/// speech bubble. Init registers a collision circle with the physics manager and the layer's team
/// collisions, sets the radius to 13, loads hp and creates the behavior from the meta data. Each
/// Update moves the circle with the actor, then runs behave, move and shoot in that order, so Shoot
/// sees the handles the behavior just wrote. Subclasses override Move, Shoot and the can flags.
/// </summary>
[System.Serializable]
public class SK_Actor : Actor, IHeurtableContainer {
    public SK_Actor() {
        _hp = new SecureNumber();
        _handleMove = new Point();
        _handleAim = new Point();
    }
    private CircleCollision _circleCol;
    private bool _isDead;
    private SecureNumber _hp;
    private Point _handleMove;
    private Point _handleAim;
    private bool _handleShoot;
    private GameEffect _philactere;
    private Behavior _behavior;
    private double _blinkTime;
    private bool _blinkWhite;
    private Callback _blinkCallback;
    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);
        _circleCol = PhysicManager.getinstance().CreateCircleCollision(px, py, rayon, (IHeurtableContainer) this);
        SetRayon((float) 13);
        layer.AddTeamCollision((Circle) _circleCol, (float) metaMKActor.team);
        _isDead = false;
        _hp.value = (float) metaMKActor.hp;
        _handleMove.x = _handleMove.y = _handleAim.x = _handleAim.y = 0;
        _handleShoot = false;
        this.SwitchBehavior(metaMKActor.metaBehavior);
    }
    public override void Talk(string msg) {
        // The bubble effect is created on the first Talk and reused afterwards; each Talk restarts
        // it at frame 1 without looping and replaces its text.
        if (((object) _philactere) == null) _philactere = ((object) context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_PHILACTERE, GameEffectContainerId.ABOVE, (int) px, (int) py, layer.metaLayer, -1, false)) as GameEffect;
        philactereAnim.looping = false;
        philactereAnim.SetCurrentFrame(1);
        philactereTxt.text = msg;
    }
    public override void TalkWithId(int msg) => this.Talk(TextFactory.getinstance().GetMsg(msg));
    /// <summary>
    /// The collider, behavior and speech bubble are released before base.Destroy, while layer,
    /// context and metaMKActor are still usable.
    /// </summary>
    public override void Destroy() {
        this.RemoveCol();
        this.DestroyBehavior();
        if (((object) _philactere) != null) context.gameEffectManager.DestroyGameEffect((Actor) _philactere);
        _philactere = null;
        base.Destroy();
        // isDead becomes true here even if hp is still positive, whereas IsDead() reads only hp.
        _isDead = true;
    }
    private void DestroyBehavior() {
        // The shared BEHAVIOR_NULL and behaviors without meta info are left alone, and _behavior
        // keeps pointing at them; only factory-made behaviors go back to the behavior manager.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) _behavior, (object) null)) return;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) _behavior, (object) SK_BehaviorFactory.BEHAVIOR_NULL)) return;
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) ((FactoryObject) _behavior).metaInfo, (object) null)) return;
        context.behaviorManager.DestroyBehavior(_behavior);
        _behavior = null;
    }
    private void SwitchBehavior(MetaBehavior metaBehavior) {
        this.DestroyBehavior();
        // A missing meta behavior gets the shared BEHAVIOR_NULL instead of null, so Behave still
        // has an object to call Control on.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) metaBehavior, (object) null)) _behavior = SK_BehaviorFactory.BEHAVIOR_NULL; else _behavior = context.behaviorManager.CreateBehavior(metaBehavior);
    }
    private void RemoveCol() {
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) _circleCol, (object) null)) {
            // Removes the team collision before destroying the physics object, the reverse of the
            // order used in Init.
            layer.RemoveTeamCollision((Circle) _circleCol, (float) metaMKActor.team);
            PhysicManager.getinstance().DestroyPhysicObject((FactoryObject) _circleCol);
            _circleCol = null;
        }
    }
    public override void Update(Game context) {
        base.Update(context);
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) _circleCol, (object) null)) {
            ((Circle) _circleCol).x = px;
            ((Circle) _circleCol).y = py;
        }
        if (this.canBehave) this.Behave();
        if (this.canMove) this.Move();
        if (this.canShoot && _handleShoot) this.Shoot();
        if (((object) _philactere) != null) {
            ((Actor) _philactere).px = px;
            ((Actor) _philactere).py = py;
        }
        if (isBlinking) {
            _blinkTime -= context.speedManager.GetSpeed();
            _blinkWhite = !_blinkWhite;
            // While time remains, the tint alternates between (255, 255, 255) and (0, 0, 0) on
            // each update. When time runs out, it returns to (0, 0, 0) and the callback fires once
            // and is cleared. For example, Blink(3, c) at speed 1 blinks at 2 and 1, then resets
            // and calls c at 0.
            if (!(_blinkTime <= 0)) if (_blinkWhite) SetTint(255, 255, 255); else SetTint(0, 0, 0); else {
                SetTint(0, 0, 0);
                if (((object) _blinkCallback) != null) _blinkCallback.DoCallback();
                _blinkCallback = null;
            }
        }
    }
    /// <summary>
    /// A new blink replaces any pending callback without calling it.
    /// </summary>
    public override void Blink(double time, Callback c) {
        _blinkTime = time;
        _blinkCallback = c;
    }
    public virtual bool isBlinking => _blinkTime > 0;
    public virtual void Behave() => _behavior.Control(context, (IControllable) this);
    public override void Move() {
    }
    protected virtual void Shoot() {
    }
    protected virtual void Unshoot() {
    }
    public virtual bool canBehave => true;
    public virtual bool canMove => true;
    public virtual bool canShoot => true;
    public override bool IsDead() => !(_hp.value > 0);
    public override void OnOwnerHit(IHeurtable victimCol, IHeurtable attackerCol, Collision2D_Flash oCol) {
        // Only a hit on this actor's own circle by an Ammo counts; any other collider pair is
        // ignored.
        if (this.canBeHit && Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) victimCol, (object) _circleCol) && ((object) attackerCol) is Ammo) Hit((object) attackerCol as Ammo);
    }
    protected override void Hit(Ammo ammo) {
        // Subtracts the ammo's damage; once hp is 0 or below, every further hit calls Die again,
        // which only sets isDead.
        hp = hp - ammo.dmg;
        if (this.IsDead()) Die();
    }
    public override void Die() => _isDead = true;
    public override bool canBeHit => true;
    public override void AddHp(int pHp) {
        hp = hp + pHp;
        // Caps hp at the hero's ingameMaxHp, e.g. 90 + 20 with a max of 100 gives 100, then asks
        // ingame to RefreshHp.
        hp = (double) Math.min((float) hp, (float) ((object) context as SK_Game).metaHero.ingameMaxHp);
        ((object) context as SK_Game).ingame.RefreshHp();
    }
    public override MetaMKActor metaMKActor => (object) this.metaInfo as MetaMKActor;
    public override Point handleMove => _handleMove;
    public override Point handleAim => _handleAim;
    public override bool handleShoot {
        get => _handleShoot;
        set => _handleShoot = value;
    }
    public virtual FlashAnimation philactereAnim => _philactere.animation;
    public virtual MovieClip philactereAnimMc => (object) ((DisplayObjectContainer) philactereAnim).getChildByName("anim") as MovieClip;
    public virtual TextField philactereTxt => (object) ((DisplayObjectContainer) philactereAnimMc).getChildByName("theTxt") as TextField;
    public override double hp {
        get => _hp.value;
        // The value is stored as a float in SecureNumber, so a double assigned here loses
        // precision.
        set => _hp.value = (float) value;
    }
    public override bool isDead {
        get => _isDead;
        set => _isDead = value;
    }
    public override CircleCollision circleCol => _circleCol;
}
