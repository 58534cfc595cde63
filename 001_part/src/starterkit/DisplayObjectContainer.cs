using System;
using System.Collections.Generic;

/// <summary>
/// A display object holding children (Flash's flash.display.DisplayObjectContainer). Children are
/// drawn in index order, the last one on top.
/// </summary>
[Serializable]
public class DisplayObjectContainer : DisplayObject
{
	/// <summary>
	/// False: no child (nor any object below it) takes clicks.
	/// </summary>
	public bool mouseChildren = true;

	private List<DisplayObject> _children = new List<DisplayObject>();

	public int numChildren
	{
		get { return _children.Count; }
	}

	/// <summary>
	/// The child on top (the renderer walks lastChild then prevSibling).
	/// </summary>
	public DisplayObject lastChild
	{
		get { return _children.Count == 0 ? null : _children[_children.Count - 1]; }
	}

	public DisplayObject addChild(DisplayObject child)
	{
		return addChildAt(child, _children.Count);
	}

	/// <summary>
	/// Puts child at index (0 = bottom), taking it from its old parent first; if it was already
	/// here, the index counts without it.
	/// </summary>
	public DisplayObject addChildAt(DisplayObject child, int index)
	{
		if (child == null || child == this)
			return child;
		if (child.parent != null)
			child.parent.RemoveFromList(child);
		if (index < 0)
			index = 0;
		if (index > _children.Count)
			index = _children.Count;
		_children.Insert(index, child);
		child.SetParent(this);
		Relink();
		return child;
	}

	/// <summary>
	/// Takes child off this container; a child of another container is left where it is.
	/// </summary>
	public DisplayObject removeChild(DisplayObject child)
	{
		if (child != null && child.parent == this)
		{
			RemoveFromList(child);
			child.SetParent(null);
		}
		return child;
	}

	public DisplayObject removeChildAt(int index)
	{
		if (index < 0 || index >= _children.Count)
			return null;
		return removeChild(_children[index]);
	}

	public DisplayObject getChildAt(int index)
	{
		if (index < 0 || index >= _children.Count)
			return null;
		return _children[index];
	}

	/// <summary>
	/// The first child with that name, or null.
	/// </summary>
	public DisplayObject getChildByName(string name)
	{
		for (int i = 0; i < _children.Count; i++)
			if (_children[i].name == name)
				return _children[i];
		return null;
	}

	/// <summary>
	/// -1 when child is not a child of this container.
	/// </summary>
	public int getChildIndex(DisplayObject child)
	{
		return _children.IndexOf(child);
	}

	/// <summary>
	/// True for this container itself and for every object below it.
	/// </summary>
	public bool contains(DisplayObject child)
	{
		for (DisplayObject d = child; d != null; d = d.parent)
			if (d == this)
				return true;
		return false;
	}

	/// <summary>
	/// The first object below this one (depth first, in child order) whose class has that name,
	/// or null.
	/// </summary>
	public DisplayObject getChildByClassName(string className)
	{
		for (int i = 0; i < _children.Count; i++)
		{
			DisplayObject c = _children[i];
			if (c.GetType().Name == className)
				return c;
			DisplayObjectContainer cc = c as DisplayObjectContainer;
			if (cc != null)
			{
				DisplayObject found = cc.getChildByClassName(className);
				if (found != null)
					return found;
			}
		}
		return null;
	}

	/// <summary>
	/// Adds every ShapeObject below this container to shapes.
	/// </summary>
	public void GetAllShapeRecursively(ShapeObjectArray shapes)
	{
		for (int i = 0; i < _children.Count; i++)
		{
			DisplayObject c = _children[i];
			if (c.isShapeObject)
				shapes.push(c as ShapeObject);
			DisplayObjectContainer cc = c as DisplayObjectContainer;
			if (cc != null)
				cc.GetAllShapeRecursively(shapes);
		}
	}

	/// <summary>
	/// Own size (if set) joined with the children's bounds, each through its position and scale.
	/// </summary>
	internal override void GetLocalBounds(out float x0, out float y0, out float x1, out float y1)
	{
		base.GetLocalBounds(out x0, out y0, out x1, out y1);
		bool any = _width != 0 || _height != 0;
		for (int i = 0; i < _children.Count; i++)
		{
			DisplayObject c = _children[i];
			float cx0, cy0, cx1, cy1;
			c.GetLocalBounds(out cx0, out cy0, out cx1, out cy1);
			float sx = (float)c.scaleX, sy = (float)c.scaleY;
			float ax = (float)c.x + System.Math.Min(cx0 * sx, cx1 * sx);
			float bx = (float)c.x + System.Math.Max(cx0 * sx, cx1 * sx);
			float ay = (float)c.y + System.Math.Min(cy0 * sy, cy1 * sy);
			float by = (float)c.y + System.Math.Max(cy0 * sy, cy1 * sy);
			if (!any)
			{
				x0 = ax; y0 = ay; x1 = bx; y1 = by;
				any = true;
			}
			else
			{
				x0 = System.Math.Min(x0, ax);
				y0 = System.Math.Min(y0, ay);
				x1 = System.Math.Max(x1, bx);
				y1 = System.Math.Max(y1, by);
			}
		}
	}

	private void RemoveFromList(DisplayObject child)
	{
		_children.Remove(child);
		child.prevSibling = null;
		Relink();
	}

	private void Relink()
	{
		for (int i = 0; i < _children.Count; i++)
			_children[i].prevSibling = i == 0 ? null : _children[i - 1];
	}
}
