using System;

/// One contact found by PhysicManager: the point between the two circles and how deep they
/// overlap.
[Serializable]
public class Collision2D_Flash
{
	public float x;
	public float y;
	public float depth;

	public Collision2D_Flash(float x, float y, float depth)
	{
		this.x = x;
		this.y = y;
		this.depth = depth;
	}
}
