/*
 * Drives the player's boat each game tick: moving it by input within the camera, firing its
 * weapon, collecting items, and handling hits, invincibility and death. Init builds the boat view
 * and weapon before Refresh, which copies damage, fire rate and ship level from the run's hero
 * progress into them; Shoot re-reads that progress on every call. A hit starts an invincibility
 * countdown that Update decrements by the game speed. After death, a second countdown in Update
 * ends the game. A cursor effect follows gotoPos smoothly while alive and is hidden on death.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class Hero : SK_Actor
{
    private FlashAnimation _anim;

    private SK_Weapon _weapon;

    /// <summary>
    /// Length of the invincibility window after spawning or being hit, in units of the game speed
    /// that Update subtracts each tick.
    /// </summary>
    private int INVINCIBLE_TIME;

    private double _invincibleTime;

    /// <summary>
    /// Countdown after death before GameOver is called.
    /// </summary>
    private float _deadWait;

    private float _grafitiWait;

    private BoatView _boatView;

    private GameEffect _gameFx;

    private GameEffect _cursorFx;

    private Point _pDist;

    public Point gotoPos;

    public Hero()
    {
        INVINCIBLE_TIME = 180;
        _pDist = new Point();
        gotoPos = new Point();
    }

    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);
        _boatView = new BoatView(animationContainer, this);
        _boatView.SetAnim(SK_AnimationFactory.ID_FX_HERO);
        // The weapon and _boatView must exist before Refresh below, which writes into both.
        SwitchWeapon(metaHero.metaWeapon);
        _deadWait = 180;
        // The hero starts invincible for the full window.
        _invincibleTime = INVINCIBLE_TIME;
        _grafitiWait = 5;
        _cursorFx = context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_CURSEUR, GameEffectContainerId.ABOVE, (int)px, (int)py, layer.metaLayer, -1, true);
        // gotoPos starts at the spawn point, where the cursor was just created, so the cursor
        // begins at rest.
        gotoPos.x = px;
        gotoPos.y = py;
        Refresh();
    }

    public override void Destroy()
    {
        DestroyWeapon();
        if (_cursorFx != null)
        {
            context.gameEffectManager.DestroyGameEffect(_cursorFx);
            _cursorFx = null;
        }
        base.Destroy();
    }

    public override void InitHp()
    {
        // HP comes from the run's progress rather than the hero's meta data.
        MetaHeroProgress progress = (context as SK_Game).metaHero;
        hp = progress.ingameMaxHp;
    }

    public virtual void Refresh()
    {
        MetaHeroProgress progress = (context as SK_Game).metaHero;
        // Writes to the shared meta ammo and meta weapon objects, so the new damage and shot
        // interval apply to shots fired after this call.
        metaHero.metaWeapon.metaAmmo.dmg = (float)progress.ingameDmg;
        (_weapon as WeaponWallAmmo).metaWeapon.waitBetweenShot = (float)progress.ingameShootSpd;
        _boatView.SetBoatAnim(progress.ship.crntLevel);
    }

    private void DestroyWeapon()
    {
        if (_weapon != null)
        {
            context.weaponManager.DestroyWeapon(_weapon);
            _weapon = null;
        }
    }

    public override void Update(Game context)
    {
        base.Update(context);
        if (canCollectItem)
        {
            // Item pickup reuses the damage system: a hit test centred on the hero, over a
            // diameter of twice rayon, against the ally-item team.
            context.ammoManager.DoDamageAt(context, (int)px, (int)py, 0f, 0f, (int)(rayon * 2), 1, context.teamFactory.ALLY_ITEM_TEAM, this, layer.metaLayer);
        }
        _boatView.Update();
        if (_anim != null)
        {
            _anim.Update(context);
        }
        if (IsDead())
        {
            // Once dead, the countdown runs and GameOver is called when it reaches zero; at speed
            // 1 that takes 180 ticks.
            _deadWait -= context.speedManager.GetSpeed();
            if (_deadWait <= 0)
            {
                (context as SK_Game).GameOver();
            }
            _cursorFx.animationContainer.visible = false;
        }
        else
        {
            if (isInvincible)
            {
                _invincibleTime -= context.speedManager.GetSpeed();
            }
            // The cursor moves 10% of its remaining distance each tick: from 0 toward 100 it goes
            // to 10, then 19, then 27.1.
            _cursorFx.px = _cursorFx.px + (gotoPos.x - _cursorFx.px) * 0.1f;
            _cursorFx.py = _cursorFx.py + (gotoPos.y - _cursorFx.py) * 0.1f;
        }
    }

    public override bool isInvincible
    {
        get { return _invincibleTime > 0; }
    }

    public override bool canBeHit
    {
        get { return !isInvincible; }
    }

    protected override void Shoot()
    {
        base.Shoot();
        if (_weapon == null)
        {
            return;
        }
        // Readiness is sampled before the main shot; the smoke and side shots use this sampled
        // value, not the weapon state after firing.
        bool weaponReady = _weapon.canShoot;
        MetaSKAmmo metaAmmo = (_weapon as WeaponWallAmmo).metaWeapon.metaAmmo as MetaSKAmmo;
        // The meta ammo is shared, so its animation and damage are set back to main-shot values
        // here after side shots changed them on the previous call.
        metaAmmo.animId = metaHeroProgress.ingameMainAnimId;
        metaAmmo.dmg = (float)metaHeroProgress.ingameMainDmg;
        // Velocity is the aim vector scaled by ammo speed and truncated to int.
        int speedX = (int)(handleAim.x * metaHeroProgress.ingameAmmoSpeed);
        int speedY = (int)(handleAim.y * metaHeroProgress.ingameAmmoSpeed);
        _weapon.Shoot(this, (int)px, (int)py, speedX, speedY);
        int sideAnimId = metaHeroProgress.ingameSideAnimId;
        if (weaponReady)
        {
            int angle = (int)EquationVecto.GetRotation(handleAim.x, 0f, handleAim.y, 0f);
            // The smoke is placed ahead of the hero along the aim, at a distance equal to the ammo
            // speed.
            int offsetX = (int)(EquationVecto.MyCos(angle) * metaHeroProgress.ingameAmmoSpeed);
            int offsetY = (int)(EquationVecto.MySin(angle) * metaHeroProgress.ingameAmmoSpeed);
            if (!SK_VersionInfo.lowQuality)
            {
                GameEffect smoke = context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_SMOKE, GameEffectContainerId.ABOVE, (int)(px + offsetX), (int)(py + offsetY), layer.metaLayer);
                smoke.animation.rotation = angle;
            }
            // -1 means no side shots. Otherwise two extra shots go out at angle+15 and angle-15
            // with the side animation and damage. waitTime is zeroed before each one, clearing the
            // wait that the previous Shoot call may have set.
            if (sideAnimId != -1)
            {
                metaAmmo.animId = sideAnimId;
                metaAmmo.dmg = (float)metaHeroProgress.ingameSideDmg;
                angle += 15;
                _weapon.waitTime = 0;
                _weapon.Shoot(this, (int)px, (int)py, (int)(EquationVecto.MyCos(angle) * metaHeroProgress.ingameAmmoSpeed), (int)(EquationVecto.MySin(angle) * metaHeroProgress.ingameAmmoSpeed));
                angle -= 30;
                _weapon.waitTime = 0;
                _weapon.Shoot(this, (int)px, (int)py, (int)(EquationVecto.MyCos(angle) * metaHeroProgress.ingameAmmoSpeed), (int)(EquationVecto.MySin(angle) * metaHeroProgress.ingameAmmoSpeed));
            }
        }
    }

    protected override void Unshoot()
    {
        // With no weapon, base.Unshoot is skipped too.
        if (_weapon == null)
        {
            return;
        }
        _weapon.Unshoot();
        base.Unshoot();
    }

    public override void Move()
    {
        base.Move();
        // Velocity is the move input scaled by game speed, applied directly to the position.
        vx = handleMove.x * context.speedManager.GetSpeed();
        vy = handleMove.y * context.speedManager.GetSpeed();
        px = px + vx;
        py = py + vy;
        // The position is clamped to stay 50 units inside each camera border of the hero's layer;
        // with the left border at 0, px 30 becomes 50.
        if (px < context.camera.GetXLeftBorder(layer) + 50)
        {
            px = context.camera.GetXLeftBorder(layer) + 50;
        }
        if (py < context.camera.GetYUpBorder(layer) + 50)
        {
            py = context.camera.GetYUpBorder(layer) + 50;
        }
        if (px > context.camera.GetXRightBorder(layer) - 50)
        {
            px = context.camera.GetXRightBorder(layer) - 50;
        }
        if (py > context.camera.GetYDownBorder(layer) - 50)
        {
            py = context.camera.GetYDownBorder(layer) - 50;
        }
    }

    public virtual void SwitchWeapon(MetaWeapon metaWeapon)
    {
        // A null weapon leaves the current one in place.
        if (metaWeapon == null)
        {
            return;
        }
        DestroyWeapon();
        _weapon = (context.weaponManager as SK_WeaponManager).CreateWeapon(metaWeapon) as SK_Weapon;
    }

    protected override void Hit(Ammo ammo)
    {
        base.Hit(ammo);
        FadeTintFromTo(context, 255, 255, 255, 1f, 0, 0, 0, 1f, 0.1f);
        ScreenManager.getinstance().CreateFlashScreen(0xFF0000u, 5);
        // Each hit restarts the invincibility window and blinks for the same length, so canBeHit
        // stays false until it runs out.
        _invincibleTime = INVINCIBLE_TIME;
        Blink(INVINCIBLE_TIME, null);
        (context.levelEventManager.GetCurrentLevelEvent() as LevelEvent1).onHeroGetHit();
        (context as SK_Game).ingame.RefreshHp();
        // Sound and explosion play only if this hit did not kill the hero; Die handles the fatal
        // case.
        if (!isDead)
        {
            Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_HERO_HIT);
            (context.gameEffectManager as SK_GameEffectManager).CreateBigExplosion((int)px, (int)py);
        }
    }

    public override void Die()
    {
        base.Die();
        SK_GameEffectManager effectManager = context.gameEffectManager as SK_GameEffectManager;
        // Three explosions at the same point, the camera shake and the music fade mark the death.
        // The boat and water effect are hidden while the death countdown in Update runs.
        effectManager.CreateBigExplosion((int)px, (int)py);
        effectManager.CreateBigExplosion((int)px, (int)py);
        effectManager.CreateBigExplosion((int)px, (int)py);
        context.camera.ShakeCamera(30);
        animationContainer.visible = false;
        _boatView.waterFx.animation.visible = false;
        Jukebox.getinstance().FadeAllMusicToDestroy(Jukebox.DEFAULT_FADE_FRAMES);
        Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_HERO_DIE);
    }

    public override bool canMove
    {
        get { return base.canMove && !IsDead(); }
    }

    public override bool canBehave
    {
        get { return base.canBehave && !IsDead(); }
    }

    public override bool canShoot
    {
        get
        {
            // Shooting also needs the current level event, cast to LevelEvent1, to allow it.
            return base.canShoot
                && !IsDead()
                && (context.levelEventManager.GetCurrentLevelEvent() as LevelEvent1).canHeroShoot;
        }
    }

    public override float hpPrct
    {
        // Ratio of current hp to maxHp, where maxHp is read from the run's progress.
        get { return (float)(hp / maxHp); }
    }

    public override int maxHp
    {
        get { return (context as SK_Game).metaHero.ingameMaxHp; }
    }

    private bool canCollectItem
    {
        get { return true; }
    }

    public virtual MetaMKHero metaHero
    {
        get { return metaInfo as MetaMKHero; }
    }

    public virtual MetaHeroProgress metaHeroProgress
    {
        get { return (context as SK_Game).metaHero; }
    }
}
