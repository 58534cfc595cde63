using System;

/// <summary>
/// Second boss. It circles the view like Boss1 (BehaviorBoss1) and fires fans of three shots,
/// guarded by two rings of sharks that it carries around itself: two Boss2Enemy1 close in and
/// four Boss2Enemy2 further out, turning the other way. The sharks still alive when it dies blow
/// up with it.
/// </summary>
[Serializable]
public class Boss2 : Boss
{
	private const int INNER_NUM = 2;
	private const int OUTER_NUM = 4;
	private const float INNER_RADIUS = 90;
	private const float OUTER_RADIUS = 150;

	private Enemy[] _escort;
	private float _rot;

	public Boss2() {}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		circleCol.rayon = 40;
		_rot = 0;

		SK_EnemyManager enemyManager = context.enemyManager as SK_EnemyManager;
		_escort = new Enemy[INNER_NUM + OUTER_NUM];
		for (int i = 0; i < _escort.Length; i++)
		{
			MetaMKActor meta = i < INNER_NUM ? enemyManager.CreateMetaBoss2Enemy1((int)px, (int)py) : enemyManager.CreateMetaBoss2Enemy2((int)px, (int)py);
			_escort[i] = enemyManager.CreateActor(meta) as Enemy;
		}
		PlaceEscort();
	}

	public override void Destroy()
	{
		RemoveEscort(false);
		base.Destroy();
	}

	public override SK_Weapon CreateWeapon()
	{
		return ((SK_WeaponManager)context.weaponManager).CreateWeaponBoss1();
	}

	public override void Update(Game context)
	{
		base.Update(context);
		// The last staged explosion removes the boss during its own update.
		if (!isInit) return;

		// One degree a frame; the outer ring turns the other way.
		_rot += context.speedManager.GetSpeed();
		if (_rot > 360) _rot -= 360;
		PlaceEscort();
	}

	/// <summary>
	/// Puts each shark still alive on its ring, evenly spaced, and gives it the step as speed.
	/// </summary>
	private void PlaceEscort()
	{
		for (int i = 0; i < _escort.Length; i++)
		{
			Enemy e = _escort[i];
			if (e == null) continue;
			if (!e.isInit)
			{
				_escort[i] = null;
				continue;
			}
			bool inner = i < INNER_NUM;
			float angle = inner ? _rot + 360f / INNER_NUM * i : -_rot + 360f / OUTER_NUM * (i - INNER_NUM);
			float radius = inner ? INNER_RADIUS : OUTER_RADIUS;
			e.vx = px + EquationVecto.MyCos(angle) * radius - e.px;
			e.vy = py + EquationVecto.MySin(angle) * radius - e.py;
			e.px = e.px + e.vx;
			e.py = e.py + e.vy;
		}
	}

	private void RemoveEscort(bool explode)
	{
		if (_escort == null) return;
		for (int i = 0; i < _escort.Length; i++)
		{
			Enemy e = _escort[i];
			_escort[i] = null;
			if (e == null || !e.isInit) continue;
			if (explode) (context.gameEffectManager as SK_GameEffectManager).CreateBigExplosionFish((int)e.px, (int)e.py);
			context.enemyManager.DestroyActor(e);
		}
	}

	public override void Die()
	{
		base.Die();
		RemoveEscort(true);
	}

	protected override void Fire()
	{
		weapon.Shoot(this, (int)px, (int)py, (int)(handleAim.x * 5), (int)(handleAim.y * 5));
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BOSS_FIRE);
	}
}
