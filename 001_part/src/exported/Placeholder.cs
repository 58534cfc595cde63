// Placeholder art: the helper the blank placeholder clips use to add their named children. No pictures.
using System;
using UnityEngine;

/// <summary>
/// Adds a named child, placed and sized, to a placeholder clip. The child's hit area is its size,
/// so a clickable child takes clicks where it is drawn.
/// </summary>
public static class Placeholder
{
	public static MovieClip Clip(DisplayObjectContainer parent, string name, double x, double y, float width, float height)
	{
		return Add(parent, new MovieClip(), name, x, y, width, height, 1);
	}

	public static MovieClip Clip(DisplayObjectContainer parent, string name, double x, double y, float width, float height, int frames)
	{
		return Add(parent, new MovieClip(), name, x, y, width, height, frames);
	}

	public static TextField Text(DisplayObjectContainer parent, string name, double x, double y, float width, float height)
	{
		return Add(parent, new TextField(), name, x, y, width, height, 1);
	}

	public static T Add<T>(DisplayObjectContainer parent, T child, string name, double x, double y, float width, float height, int frames) where T : DisplayObject
	{
		child.name = name;
		child.x = x;
		child.y = y;
		child.width = width;
		child.height = height;
		child.hitArea = new Rect(0, 0, width, height);
		MovieClip clip = child as MovieClip;
		if (clip != null)
			clip.totalFrames = frames;
		parent.addChild(child);
		return child;
	}
}
