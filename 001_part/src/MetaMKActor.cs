/*
 * Holds the per-actor metadata: hit points, own team, target team and an optional behavior. Init
 * resets them to defaults, and cloneAttributes copies them from another MetaMKActor when metadata
 * is duplicated.
 */
using System;
using Boo.Lang;

[Serializable]
public class MetaMKActor : MetaActor
{
	private int _hp;
	private int _team;
	private int _targetTeam;
	private MetaBehavior _metaBehavior;
	
	public MetaMKActor ()
	{
	}
	
	override public void Init (MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		
		// Defaults: zero hit points, and -1 for both teams.
		_hp = 0;
		_team = -1;
		_targetTeam = -1;
		
		_metaBehavior = null;
	}

	override public void cloneAttributes (MetaObject metaObject)
	{
		// Base attributes are copied first, then this class's fields.
		base.cloneAttributes(metaObject);
		
		MetaMKActor metaMK = metaObject as MetaMKActor;
		_hp = metaMK.hp;
		_team = metaMK.team;
		_targetTeam = metaMK.targetTeam;
		// The behavior is cloned instead of shared, so each copy owns its own behavior object; a
		// null behavior stays null.
		_metaBehavior = (metaMK.metaBehavior == null) ? null : ((metaMK.metaBehavior).clone() as MetaBehavior);
	}
	override public int hp 
	{
		get { return _hp; }
		set { _hp = value; }
	}
	
	override public int team
	{
		get { return _team; }
		set { _team = value; }
	}
	
	override public int targetTeam
	{
	 	get { return _targetTeam; }
		set { _targetTeam = value; }
	}

	override public MetaBehavior metaBehavior
	{
	 	get { return _metaBehavior; }
		set { _metaBehavior = value; }
	}
}
