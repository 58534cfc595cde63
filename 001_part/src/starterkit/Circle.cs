using System;

/// A circle (centre x, y and radius rayon, in its layer's pixels) that can be hit; owner is told.
[Serializable]
public class Circle : FactoryObject, IHeurtable
{
	public float x;
	public float y;
	public float rayon;

	private IHeurtableContainer _owner;

	public Circle()
	{
	}

	public Circle(float x, float y, float rayon, IHeurtableContainer owner)
	{
		this.x = x;
		this.y = y;
		this.rayon = rayon;
		_owner = owner;
	}

	public virtual IHeurtableContainer owner
	{
		get { return _owner; }
		set { _owner = value; }
	}

	/// Squared distance from the centre to (px, py).
	public float Distance2(float px, float py)
	{
		float dx = px - x;
		float dy = py - y;
		return dx * dx + dy * dy;
	}

	/// True when the circle (px, py, r) overlaps this one.
	public bool HitTest(float px, float py, float r)
	{
		float rr = rayon + r;
		return Distance2(px, py) < rr * rr;
	}
}
