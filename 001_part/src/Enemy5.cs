/*
 * An enemy boat that holds one weapon from Init until Destroy returns it to the weapon manager.
 * Move steps the position by the movement handle times game speed. Shoot does not fire at once: it
 * starts Blink(18, ...) with a FireCallable callback, and that callback's Call runs Fire.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class Enemy5 : Enemy
{
    private SK_Weapon _weapon;
    
    public Enemy5()
    {
    }
    
    public override void Init (MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);
        // Requires weaponManager to be an SK_WeaponManager, or the as-cast yields null and this
        // call throws.
        _weapon = (context.weaponManager as SK_WeaponManager).CreateWeaponEnemy5();
        (animView as BoatView).SetBoatAnim(3);        
    }

	protected override AnimationView CreateAnimView () {
		return new BoatView(animationContainer, this);
	}

    public override void Destroy ()
    {
        if (_weapon != null)
        {
            context.weaponManager.DestroyWeapon (_weapon);
            // Nulling the field means a second Destroy skips the release.
            _weapon = null;
        }
        base.Destroy();
    }

	public override void Move () {
		base.Move ();
		vx = handleMove.x * context.speedManager.GetSpeed();
		vy = handleMove.y * context.speedManager.GetSpeed();
		px = px + vx;
		py = py + vy;
	}

    protected override void Shoot ()
    {
        base.Shoot();

        // If the weapon cannot shoot or a blink is already running, Unshoot is called and no new
        // blink starts.
        if (_weapon.canShoot && !isBlinking)
            Blink (18, new Callback(new FireCallable(this), this, null));
        else
            _weapon.Unshoot();
    }

    private void Fire()
    {
        // Aim is scaled by 8 and truncated, so handleAim (0.9, -0.5) gives (7, -4).
        _weapon.Shoot (this, (int)px, (int)py, (int)(handleAim.x * 8), (int)(handleAim.y * 8));
        Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_ENEMY_FIRE);
    }

    protected override int animId
    {
        get
        {
            return SK_AnimationFactory.ID_FX_ENEMY3;
        }
    }

    private class FireCallable : ICallable
    {
        private Enemy5 _owner;

        public FireCallable(Enemy5 owner)
        {
            _owner = owner;
        }

        public object Call(object[] args)
        {
            _owner.Fire();
            return null;
        }
    }
}
