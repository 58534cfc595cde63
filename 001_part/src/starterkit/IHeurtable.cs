using System;

/// Something that hurts or gets hurt in a collision: a collision circle, a shot. owner is the
/// container told of the hits (the actor a circle belongs to, the one who fired a shot).
public interface IHeurtable
{
	IHeurtableContainer owner { get; }
}
