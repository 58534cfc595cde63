using System;

/// Team numbers for collisions and damage: an ammo hits only the actors of its target team.
[Serializable]
public class TeamFactory
{
	public int ALLY1_TEAM;
	public int ENEMY1_TEAM;
	public int ALLY_ITEM_TEAM;

	private int _numTeams;

	public TeamFactory()
	{
		ALLY1_TEAM = CreateTeam();
		ENEMY1_TEAM = CreateTeam();
		ALLY_ITEM_TEAM = CreateTeam();
	}

	/// Gives the next free team number.
	public int CreateTeam()
	{
		return _numTeams++;
	}

	public int numTeams
	{
		get { return _numTeams; }
	}
}
