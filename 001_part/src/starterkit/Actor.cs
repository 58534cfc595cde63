using System;

/// Something living in a layer of the level, made by a manager from a MetaActor (or a meta
/// deriving from it): its position px, py and speed vx, vy start from the meta; its view (a clip
/// added to the layer, kept at px, py) holds animationContainer, where the actor puts its
/// animation. The camera hides the view while it is far out of sight (cameraCanControlMe).
/// The actor moves itself: Update does not apply vx, vy. Subclasses steer through the handles
/// (IControllable), take hits (OnOwnerHit, Hit) and die (Die).
[Serializable]
public class Actor : FactoryObject, IControllable
{
	/// Distance out of the view beyond which the camera hides the actor.
	private const float CULL_MARGIN = 200;

	private float _px;
	private float _py;
	private float _vx;
	private float _vy;
	private float _rayon;
	private LevelLayer _layer;
	private MovieClip _view;
	private MovieClip _animationContainer;
	private bool _cameraCanControlMe = true;

	private Point _handleMove = new Point();
	private Point _handleAim = new Point();
	private bool _handleShoot;
	private double _hp;
	private bool _isDead;

	// tint fade (FadeTintFromTo): from colour 1 to colour 2, t going 0 to 1
	private float _tintT = 1;
	private float _tintStep;
	private float[] _tintFrom = new float[4];
	private float[] _tintTo = new float[4];

	public Actor()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		MetaActor meta = metaInfo as MetaActor;
		_layer = LevelLayer.Find(context, meta == null ? null : meta.metaLayer);
		_hp = meta == null ? 0 : meta.hp;
		_isDead = false;
		_rayon = 0;
		_cameraCanControlMe = true;
		_tintT = 1;
		_handleMove.x = _handleMove.y = _handleAim.x = _handleAim.y = 0;
		_handleShoot = false;
		CreateVisual();
		px = meta == null ? 0 : meta.x;
		py = meta == null ? 0 : meta.y;
		vx = meta == null ? 0 : meta.vx;
		vy = meta == null ? 0 : meta.vy;
	}

	/// Makes the view and puts it in the layer: with the actors, or below/above them for an
	/// effect (a MetaGameEffect's containerId).
	protected virtual void CreateVisual()
	{
		_view = new MovieClip();
		_animationContainer = new MovieClip();
		_view.addChild(_animationContainer);
		if (_layer == null) return;
		MetaGameEffect fx = metaInfo as MetaGameEffect;
		if (fx != null) _layer.AddEffectVisual(_view, fx.containerId);
		else _layer.AddActorVisual(_view);
	}

	public override void Destroy()
	{
		if (_layer != null) _layer.RemoveVisual(_view);
		else Utils.LazyRemoveFromParent(_view);
		base.Destroy();
	}

	/// The managers' per-frame call.
	public override void Update()
	{
		Update(context);
	}

	public virtual void Update(Game context)
	{
		if (_view == null) return;
		_view.visible = !_cameraCanControlMe || _layer == null
			|| context.camera.IsCoordInFieldOfView(_px, _py, _layer, CULL_MARGIN, CULL_MARGIN);
		if (_tintT < 1)
		{
			_tintT = Math.Min(1, _tintT + _tintStep * context.speedManager.GetSpeed());
			float a = Lerp(_tintFrom[3], _tintTo[3], _tintT);
			SetTint((int)(Lerp(_tintFrom[0], _tintTo[0], _tintT) * a), (int)(Lerp(_tintFrom[1], _tintTo[1], _tintT) * a), (int)(Lerp(_tintFrom[2], _tintTo[2], _tintT) * a));
		}
		if (animView != null) animView.Update();
	}

	private static float Lerp(float a, float b, float t)
	{
		return a + (b - a) * t;
	}

	/// Tints the animation: each channel gets the offset (0: its own colour, 255: white).
	public virtual void SetTint(int r, int g, int b)
	{
		if (_animationContainer != null) Utils.SetColor(_animationContainer, r, g, b);
	}

	/// Tints from (r1, g1, b1) at strength a1 to (r2, g2, b2) at strength a2, step a frame.
	public virtual void FadeTintFromTo(Game context, int r1, int g1, int b1, float a1, int r2, int g2, int b2, float a2, float step)
	{
		_tintFrom[0] = r1; _tintFrom[1] = g1; _tintFrom[2] = b1; _tintFrom[3] = a1;
		_tintTo[0] = r2; _tintTo[1] = g2; _tintTo[2] = b2; _tintTo[3] = a2;
		_tintStep = step;
		_tintT = 0;
		SetTint((int)(r1 * a1), (int)(g1 * a1), (int)(b1 * a1));
	}

	public virtual void SetRayon(float rayon)
	{
		_rayon = rayon;
		if (circleCol != null) circleCol.rayon = rayon;
	}

	public virtual float rayon
	{
		get { return _rayon; }
	}

	// ---- steering, the default for an actor without behavior: it moves by its speed

	public virtual void Move()
	{
		px = px + vx * context.speedManager.GetSpeed();
		py = py + vy * context.speedManager.GetSpeed();
	}

	public virtual Point handleMove
	{
		get { return _handleMove; }
	}

	public virtual Point handleAim
	{
		get { return _handleAim; }
	}

	public virtual bool handleShoot
	{
		get { return _handleShoot; }
		set { _handleShoot = value; }
	}

	// ---- hits and life

	/// A hit on one of the actor's circles: shots (Ammo) hurt it.
	public virtual void OnOwnerHit(IHeurtable victimCol, IHeurtable attackerCol, Collision2D_Flash oCol)
	{
		if (canBeHit && attackerCol is Ammo) Hit((Ammo)attackerCol);
	}

	protected virtual void Hit(Ammo ammo)
	{
		hp = hp - ammo.dmg;
		if (IsDead()) Die();
	}

	public virtual void Die()
	{
		isDead = true;
	}

	public virtual bool IsDead()
	{
		return isDead;
	}

	public virtual bool canBeHit
	{
		get { return !isInvincible; }
	}

	public virtual bool isInvincible
	{
		get { return false; }
	}

	public virtual double hp
	{
		get { return _hp; }
		set { _hp = value; }
	}

	public virtual bool isDead
	{
		get { return _isDead; }
		set { _isDead = value; }
	}

	public virtual void InitHp()
	{
		hp = maxHp;
	}

	public virtual void AddHp(int pHp)
	{
		hp = Math.min(hp + pHp, (double)maxHp);
	}

	/// The hp the actor starts with (its meta's).
	public virtual int maxHp
	{
		get
		{
			MetaActor meta = metaInfo as MetaActor;
			return meta == null ? 0 : meta.hp;
		}
	}

	/// hp as a part of maxHp, 0 to 1.
	public virtual float hpPrct
	{
		get { return maxHp > 0 ? (float)(hp / maxHp) : 0; }
	}

	/// Blinks for time frames, then calls c; an actor that does not blink calls it at once.
	public virtual void Blink(double time, Callback c)
	{
		if (c != null) c.DoCallback();
	}

	// ---- speech bubble: only actors with one (SK_Actor) show what they say

	public virtual void Talk(string msg)
	{
	}

	public virtual void TalkWithId(int msg)
	{
		Talk(TextFactory.getinstance().GetMsg(msg));
	}

	// ---- what the actor is made of

	public virtual MetaMKActor metaMKActor
	{
		get { return metaInfo as MetaMKActor; }
	}

	/// The actor's collision circle, null when it has none.
	public virtual CircleCollision circleCol
	{
		get { return null; }
	}

	/// Animation id the actor shows, -1 for none.
	protected virtual int animId
	{
		get { return -1; }
	}

	/// The view helper showing the actor's animation (updated with the actor), null when none.
	public virtual AnimationView animView
	{
		get { return null; }
	}

	public virtual FlashAnimation anim
	{
		get { return animView == null ? null : animView.anim; }
	}

	public virtual float px
	{
		get { return _px; }
		set
		{
			_px = value;
			if (_view != null) _view.x = value;
		}
	}

	public virtual float py
	{
		get { return _py; }
		set
		{
			_py = value;
			if (_view != null) _view.y = value;
		}
	}

	public virtual float vx
	{
		get { return _vx; }
		set { _vx = value; }
	}

	public virtual float vy
	{
		get { return _vy; }
		set { _vy = value; }
	}

	public virtual LevelLayer layer
	{
		get { return _layer; }
	}

	/// The clip placed in the layer at px, py.
	public virtual MovieClip view
	{
		get { return _view; }
	}

	/// The clip (inside view) that holds the actor's animation.
	public virtual MovieClip animationContainer
	{
		get { return _animationContainer; }
	}

	/// True: the camera hides the actor while it is far out of sight.
	public virtual bool cameraCanControlMe
	{
		get { return _cameraCanControlMe; }
		set { _cameraCanControlMe = value; }
	}
}
