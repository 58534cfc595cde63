/*
 * Game reads every manager through this holder on each access, so a field changed after
 * construction takes effect at once; Game's manager properties give null only when the holder
 * itself is missing.
 */
using System;

/// The managers of one game, handed to Game through MetaGame.gameManagers.
[Serializable]
public class GameManagers
{
	public AmmoManager ammoManager;
	public BehaviorManager behaviorManager;
	public GameEffectManager gameEffectManager;
	public EnemyManager enemyManager;
	public LevelEventManager levelEventManager;
	public HeroManager heroManager;
	public ItemManager itemManager;
	public MetaManager metaManager;
	public SpeedManager speedManager;
	public WeaponManager weaponManager;
	public TeamFactory teamFactory;

	/// <summary>
	/// Arguments are stored as given, without null checks, but Game.Update and Game.Destroy call
	/// every manager except metaManager, speedManager and teamFactory unchecked, so a running level
	/// needs those set.
	/// </summary>
	public GameManagers(AmmoManager ammoManager, BehaviorManager behaviorManager, GameEffectManager gameEffectManager,
		EnemyManager enemyManager, LevelEventManager levelEventManager, HeroManager heroManager, ItemManager itemManager,
		MetaManager metaManager, SpeedManager speedManager, WeaponManager weaponManager, TeamFactory teamFactory)
	{
		this.ammoManager = ammoManager;
		this.behaviorManager = behaviorManager;
		this.gameEffectManager = gameEffectManager;
		this.enemyManager = enemyManager;
		this.levelEventManager = levelEventManager;
		this.heroManager = heroManager;
		this.itemManager = itemManager;
		this.metaManager = metaManager;
		this.speedManager = speedManager;
		this.weaponManager = weaponManager;
		this.teamFactory = teamFactory;
	}
}
