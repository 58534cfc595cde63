using System;

/// Owner of collision circles: told when one of them (victimCol) is hit by attackerCol.
public interface IHeurtableContainer
{
	void OnOwnerHit(IHeurtable victimCol, IHeurtable attackerCol, Collision2D_Flash oCol);
}
