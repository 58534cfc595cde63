/*
 * Runs a heat-and-delay firing cycle for an actor's weapon. Shoot fills the ammo template on
 * metaWeapon with owner, team, layer, position and velocity, then fires through ShootAmmo or falls
 * back to Unshoot when canShoot fails. Heat (coolDown, capped at 1) and the delay between shots
 * (waitTime) live on the meta object. ShootAmmo spends heat and resets the delay, and
 * UpdateCoolDownAndWait recovers both; each Shoot or Unshoot call runs it once. A looping sound
 * and a looping muzzle effect start with firing and are released by Unshoot or Destroy. Subclasses
 * override ShootAmmo(MovieClip), call the base, then spawn the actual ammo.
 */
using System;

[System.Serializable] public class SK_Weapon : Weapon 
{
	private Game _context;
	private MovieClip _gunVisuel;
	/// <summary>
	/// Scratch vector reused by ShootAmmo to measure the velocity length when adding aim error, so
	/// no Point is allocated per shot.
	/// </summary>
	private Point _point;
	/// <summary>
	/// True from a shot until Unshoot; lets canStartShooting skip the start threshold during
	/// continuous fire.
	/// </summary>
	private bool _isShooting;
	/// <summary>
	/// The loop sound and loop effect are created on the first shot that needs them and kept until
	/// Unshoot or Destroy releases them.
	/// </summary>
	private Sound2D _loopSound;
	private Actor _loopFx;

	public SK_Weapon()
	{
		_point = new Point();
	}
	
    override public void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		_context = context;
	}
	
	override public void Destroy()
	{
		DestroySound();
		DestroyLoopFx();
		base.Destroy();
	}
	
    /// <summary>
    /// Advances both timers by the game speed factor: waitTime counts down while still positive,
    /// and coolDown regains speed*coolDownRegen up to 1. Example: coolDown 0.5, speed 1 and
    /// coolDownRegen 0.1 give 0.6; from 0.95 it clamps to 1.
    /// </summary>
    override public void UpdateCoolDownAndWait()
	{
		if (!frameBetweenShotWaited)
		{
			waitTime -= context.speedManager.GetSpeed();
		}
		if (coolDown<1)
		{
			coolDown += context.speedManager.GetSpeed() * metaWeapon.coolDownRegen;
			coolDown = Math.min(1, (float)coolDown);
		}
	}

	override public void Shoot(Actor owner,int px,int py)
	{
		Shoot(owner, px, py, 0, 0, null);
	}

	override public void Shoot(Actor owner,int px,int py,int vx)
	{
		Shoot(owner, px, py, vx, 0, null);
	}

    override public void Shoot(Actor owner, int px, int py, int vx, int vy)
	{
		Shoot(owner, px, py, vx, vy, null);
	}

    /*
     * owner: Actor
     * px: number
     * py: number
     * vx: number
     * vy: number
     * endOfGun: MovieClip
     */
    override public void Shoot(Actor owner, int px, int py, int vx, int vy, MovieClip endOfGun)
	{
		if(!(owner is IHeurtableContainer))
			new Error("Shooter must be IHeurtableContainer");
		
		// The template is overwritten on every call, so ShootAmmo and the subclasses read the
		// current shot from it and clone it for each ammo.
		metaWeapon.metaAmmo.owner = owner as IHeurtableContainer;
		metaWeapon.metaAmmo.metaLayer = owner.layer.metaLayer;
		// The owner must also be an SK_Actor, since the result of this cast is dereferenced for
		// targetTeam.
		metaWeapon.metaAmmo.targetTeam = (owner as SK_Actor).metaMKActor.targetTeam;
		metaWeapon.metaAmmo.x = px;
		metaWeapon.metaAmmo.y = py;
		metaWeapon.metaAmmo.vx = vx;
		metaWeapon.metaAmmo.vy = vy;
		
		//Si on n'a pas tirer
		if (!canShoot)
		{
			//Si le weapo a mtiné son coup est que la ttouche est toujours pressée
			if (enoughCoolDown && canStartShooting)//On pressait la touche, mais on a pas encore relevé le bouton ou on est encore plein de chaleur
				Unshoot(false);
			else//On n'a pas le droit de tirer
				Unshoot(true);
			// Unshoot above also advances the timers, so holding the trigger still counts down the
			// shot delay and recovers heat; only a pending delay keeps the loop sound alive.
			return;
		}
		
		// Timers tick before ShootAmmo, which then resets waitTime and spends heat for this shot.
		UpdateCoolDownAndWait();
		ShootAmmo(endOfGun);
		
		// The one-shot sound plays only when idSound is set and the owner is an Actor.
		if (metaWeapon.idSound != -1 && metaWeapon.metaAmmo.owner is Actor)
			Jukebox.getinstance().PlaySound2D(metaWeapon.idSound, metaWeapon.metaAmmo.owner as Actor, false, Jukebox.DEFAULT_MIN_DISTANCE, Jukebox.DEFAULT_MAX_DISTANCE);
		
		// A shake starts only when the camera is not already shaking, so rapid fire does not
		// restart it.
		if (!context.camera.isShaking && metaMKWeapon.nShakeCamera > 0)
			context.camera.ShakeCamera(metaMKWeapon.nShakeCamera);
		
		// Runs on every successful shot; PlaySoundLoop itself avoids creating a second loop.
		PlaySoundLoop(metaWeapon.metaAmmo.owner as Actor);
	}
	
	override protected void ShootAmmo()
	{
		ShootAmmo(null);
	}
	
    /*
     * endOfGun: MovieClip
     */
    override protected void ShootAmmo(MovieClip endOfGun)
	{
		// Marks the burst as started so canStartShooting stays true until Unshoot.
		_isShooting = true;
		waitTime = metaWeapon.waitBetweenShot;
		// Heat spent scales with game speed, matching the speed-scaled regeneration.
		coolDown -= metaWeapon.coolDownCost * context.speedManager.GetSpeed();
		
		//Ajout d'une erreure de tir
		if (metaWeapon.angleErreur != 0)
		{
			// Adds a random offset to the aim angle within plus or minus half of angleErreur
			// (angleErreur 10 gives -5 to +5). It then rebuilds vx and vy at the original speed
			// taken from _point.length.
			double rota = EquationVecto.GetRotation(metaWeapon.metaAmmo.vx, 0, metaWeapon.metaAmmo.vy, 0) + Math.random() * metaWeapon.angleErreur - metaWeapon.angleErreur / 2;
			_point.x = metaWeapon.metaAmmo.vx;
			_point.y = metaWeapon.metaAmmo.vy;
			
			metaWeapon.metaAmmo.vx = EquationVecto.MyCos((float)rota) * _point.length;
			metaWeapon.metaAmmo.vy = EquationVecto.MySin((float)rota) * _point.length;
		}

		//On joue le "flash d'entré" de l'arme
		if (metaWeapon.idFx != -1)
		{
			// A fresh entry flash is created at the muzzle on each shot and turned to face back
			// along the velocity (+180).
			var fx = context.gameEffectManager.CreateStaticFx(metaWeapon.idFx, GameEffectContainerId.ABOVE, (int)metaWeapon.metaAmmo.x, (int)metaWeapon.metaAmmo.y, metaWeapon.metaAmmo.metaLayer);
			fx.animationContainer.rotation = EquationVecto.GetRotation(0, metaWeapon.metaAmmo.vx, 0, metaWeapon.metaAmmo.vy) + 180;
		}

		//On joue le "flash du fond" de l'arme
		if (metaWeapon.idFxLoop != -1)
		{
			// The looping flash is created once, then only moved and re-rotated on later shots
			// until DestroyLoopFx removes it.
			if (_loopFx != null)
			{
				_loopFx.px = metaWeapon.metaAmmo.x;
				_loopFx.py = metaWeapon.metaAmmo.y;
				_loopFx.animationContainer.rotation = EquationVecto.GetRotation(0, metaWeapon.metaAmmo.vx, 0, metaWeapon.metaAmmo.vy) + 180;
			}
			else
			{
				_loopFx = context.gameEffectManager.CreateStaticFx(metaWeapon.idFxLoop, GameEffectContainerId.ABOVE, (int)metaWeapon.metaAmmo.x, (int)metaWeapon.metaAmmo.y, metaWeapon.metaAmmo.metaLayer, -1, true);
				_loopFx.animationContainer.rotation = EquationVecto.GetRotation(0, metaWeapon.metaAmmo.vx, 0, metaWeapon.metaAmmo.vy) + 180;
			}
		}
	}
	
	override public void Unshoot()
	{
		Unshoot(true);
	}
	
	/// <summary>
	/// stopSound false keeps the loop sound for a trigger that is still held. The loop effect and
	/// the gun visual frame are reset in both cases.
	/// </summary>
	override public void Unshoot(bool stopSound)
	{
		if(stopSound)
			DestroySound();
		UpdateCoolDownAndWait();
		_isShooting = false;
		if(_gunVisuel != null)
			_gunVisuel.gotoAndStop(0);
		DestroyLoopFx();
	}

    /// <summary>
    /// Creates the loop sound on first use when idSoundLoop is set, or restarts an existing one
    /// that stopped; otherwise does nothing.
    /// </summary>
    virtual public void PlaySoundLoop(Actor emetteur)
	{
		if (_loopSound==null && metaWeapon.idSoundLoop != -1)
		{
			_loopSound = Jukebox.getinstance().PlaySound2D(metaWeapon.idSoundLoop, emetteur, true);
		}
		else if (_loopSound != null && !_loopSound.isPlaying)
		{
			_loopSound.Play(true);
		}
	}

	/// <summary>
	/// Stops the loop sound and hands it back to the Jukebox, clearing the field so the next
	/// PlaySoundLoop creates a new one.
	/// </summary>
	override public void DestroySound()
	{
		if (_loopSound!=null)
		{
			if (_loopSound.isPlaying)
				_loopSound.Stop();
			Jukebox.getinstance().DestroySound(_loopSound);
			_loopSound = null;
		}
	}

	private void DestroyLoopFx()
	{
		if (_loopFx!=null)
		{
			context.gameEffectManager.DestroyGameEffect(_loopFx);
			_loopFx = null;
		}
	}

	override public bool canShoot
	{
		get
		{
			//On utilise le weapon que lorsque l'attente entre les tirs est finie
			//Et que l'on a assez de chaleur pour tirer
			//Et que l'on a pas tiré OU qu'on tire deja
			return frameBetweenShotWaited && enoughCoolDown && canStartShooting;
		}
	}
	
	override public bool frameBetweenShotWaited
	{
		get { return !(waitTime>0); }
	}

	override public bool enoughCoolDown
	{
		// Heat must cover one shot's cost; a cost of 0.2 needs coolDown of at least 0.2.
		get { return !(coolDown<metaWeapon.coolDownCost); }
	}
	
	override public bool canStartShooting
	{
		// Starting a burst needs coolDownMinToStartShooting, but once shooting, fire continues
		// down to coolDownCost. With min 0.5 and cost 0.2, at 0.3 an ongoing burst fires but a new
		// one does not.
		get { return _isShooting || !(coolDown<metaWeapon.coolDownMinToStartShooting); }
	}

	/// <summary>
	/// Stored on metaWeapon as a float, so the value is shared with anything else holding that meta
	/// object and loses double precision.
	/// </summary>
	override public double coolDown
    {
		get { return metaWeapon.coolDown; }
		set { metaWeapon.coolDown = (float)value; }
	}

	override public double waitTime
    {
		get { return metaWeapon.waitTime; }        
		set { metaWeapon.waitTime = (float)value; }
	}

	override public Game context
    {
		get { return _context; }
	}
	
    /// <summary>
    /// Both read metaInfo through an as cast and give null when it is not of that type.
    /// </summary>
    override public MetaWeapon metaWeapon
    {
        get { return metaInfo as MetaWeapon; }
    }

    override public MetaMKWeapon metaMKWeapon
    {
        get { return metaInfo as MetaMKWeapon; }
    }

    override public MovieClip gunVisuel
    { 
        get { return _gunVisuel; }
        set { _gunVisuel = value; } 
    }

    override public bool isShooting
    { 
        get { return _isShooting; } 
        set { _isShooting = value; }
    }
}
