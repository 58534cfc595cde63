using System;
using System.Collections.Generic;

/// <summary>
/// A list of shapes (DisplayObjectContainer.GetAllShapeRecursively fills it).
/// </summary>
[Serializable]
public class ShapeObjectArray
{
	private List<ShapeObject> _items = new List<ShapeObject>();

	public void push(ShapeObject s)
	{
		_items.Add(s);
	}

	public int length
	{
		get { return _items.Count; }
	}

	public ShapeObject this[int i]
	{
		get { return _items[i]; }
	}
}
