using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A node of the display list (Flash's flash.display.DisplayObject): position, scale, rotation
/// (degrees), alpha, visibility, a parent, a hit area and event listeners. DisplayObjectRenderer
/// draws the tree from the Stage down every frame.
/// </summary>
[Serializable]
public class DisplayObject
{
	public Transform2D transform = new Transform2D();

	public string name;

	public bool visible = true;

	/// <summary>
	/// False: the object takes no clicks.
	/// </summary>
	public bool mouseEnabled = true;

	public bool buttonMode;

	/// <summary>
	/// Registration point: the hit area is moved by (-regX, -regY).
	/// </summary>
	public float regX;

	public float regY;

	// Renderer bookkeeping: the walk's stack link, the sibling drawn before this one, text batches.
	public DisplayObject tempNext;

	public DisplayObject prevSibling;

	public bool startTextFieldBatch;

	public bool endTextFieldBatch;

	/// <summary>
	/// The rectangle (in this object's space, y down) that takes the clicks. Left empty, it is
	/// set from the object's bounds when the object first gets a click collider.
	/// </summary>
	public Rect hitArea;

	protected float _width;

	protected float _height;

	private DisplayObjectContainer _parent;

	private Dictionary<string, List<Delegate>> _listeners;

	private int _numMouseListeners;

	public DisplayObjectContainer parent
	{
		get { return _parent; }
	}

	internal void SetParent(DisplayObjectContainer p)
	{
		_parent = p;
		// Its concatenated matrix was made for the old parent.
		transform.mustUpdateConcatened = true;
	}

	/// <summary>
	/// The Stage this object is on, or null while it is not on the display list.
	/// </summary>
	public Stage stage
	{
		get
		{
			DisplayObject d = this;
			while (d._parent != null)
				d = d._parent;
			return d as Stage;
		}
	}

	public double x
	{
		get { return transform.x; }
		set { transform.x = value; }
	}

	public double y
	{
		get { return transform.y; }
		set { transform.y = value; }
	}

	public double scaleX
	{
		get { return transform.scaleX; }
		set { transform.scaleX = value; }
	}

	public double scaleY
	{
		get { return transform.scaleY; }
		set { transform.scaleY = value; }
	}

	public double rotation
	{
		get { return transform.rotation; }
		set { transform.rotation = value; }
	}

	/// <summary>
	/// 0..1, kept in the colour transform's alpha multiplier as in Flash.
	/// </summary>
	public double alpha
	{
		get { return transform.colorTransform.alphaMultiplier; }
		set { transform.colorTransform.alphaMultiplier = (float)System.Math.Max(0.0, System.Math.Min(1.0, value)); }
	}

	/// <summary>
	/// Width on the parent: the object's own size (or, for a container, the bounds of its
	/// children) times |scaleX|. Setting it sets the object's own size.
	/// </summary>
	public virtual float width
	{
		get
		{
			float x0, y0, x1, y1;
			GetLocalBounds(out x0, out y0, out x1, out y1);
			return (x1 - x0) * (float)System.Math.Abs(scaleX);
		}
		set { _width = scaleX == 0 ? value : value / (float)System.Math.Abs(scaleX); }
	}

	public virtual float height
	{
		get
		{
			float x0, y0, x1, y1;
			GetLocalBounds(out x0, out y0, out x1, out y1);
			return (y1 - y0) * (float)System.Math.Abs(scaleY);
		}
		set { _height = scaleY == 0 ? value : value / (float)System.Math.Abs(scaleY); }
	}

	/// <summary>
	/// Gives an empty hit area the object's bounds.
	/// </summary>
	internal void FillHitArea()
	{
		if (hitArea.width != 0 || hitArea.height != 0)
			return;
		float x0, y0, x1, y1;
		GetLocalBounds(out x0, out y0, out x1, out y1);
		hitArea = new Rect(x0, y0, x1 - x0, y1 - y0);
	}

	/// <summary>
	/// Bounds in the object's own space, before its scale.
	/// </summary>
	internal virtual void GetLocalBounds(out float x0, out float y0, out float x1, out float y1)
	{
		x0 = 0;
		y0 = 0;
		x1 = _width;
		y1 = _height;
	}

	public virtual bool isBitmap
	{
		get { return false; }
	}

	public virtual bool isShapeObject
	{
		get { return false; }
	}

	public virtual bool isTextField
	{
		get { return false; }
	}

	/// <summary>
	/// True while the renderer must give this object a click collider: it has a mouse listener and
	/// no parent has turned mouseChildren off.
	/// </summary>
	public bool hasMouseEvent
	{
		get
		{
			if (_numMouseListeners == 0)
				return false;
			for (DisplayObjectContainer p = _parent; p != null; p = p.parent)
				if (!p.mouseChildren)
					return false;
			return true;
		}
	}

	/// <summary>
	/// Mouse position in this object's space (stage pixels taken through this object's and its
	/// parents' positions, rotations and scales).
	/// </summary>
	public float mouseX
	{
		get { return GlobalToLocal(KeyManager.GetMousePos()).x; }
	}

	public float mouseY
	{
		get { return GlobalToLocal(KeyManager.GetMousePos()).y; }
	}

	private Point GlobalToLocal(Point p)
	{
		// Stage to this object: the product of the local matrices from the stage's child down to
		// this object, inverted. These matrices have y pointing up, as the renderer uses them.
		Matrix4x4 m = Matrix4x4.identity;
		for (DisplayObject d = this; d != null && d._parent != null; d = d._parent)
		{
			if (d.transform._isDirty)
				d.transform.CalcMatrix();
			m = d.transform._matrix * m;
		}
		float a = m.m00, b = m.m01, c = m.m10, dd = m.m11;
		float det = a * dd - b * c;
		if (det == 0)
			return new Point(0, 0);
		float px = p.x - m.m03;
		float py = -p.y - m.m13;
		float lx = (dd * px - b * py) / det;
		float ly = (-c * px + a * py) / det;
		return new Point(lx, -ly);
	}

	/// <summary>
	/// Called by the renderer once a frame while the object is drawn.
	/// </summary>
	public virtual void onEnterFrame()
	{
	}

	public void addEventListener(string type, js_event listener)
	{
		AddListener(type, listener);
	}

	/// <summary>
	/// For handlers written `void f(UnityEngine.Event e)`; they are called with null.
	/// </summary>
	public void addEventListener(string type, Action<UnityEngine.Event> listener)
	{
		AddListener(type, listener);
	}

	public void removeEventListener(string type, js_event listener)
	{
		RemoveListener(type, listener);
	}

	public void removeEventListener(string type, Action<UnityEngine.Event> listener)
	{
		RemoveListener(type, listener);
	}

	public bool hasEventListener(string type)
	{
		List<Delegate> list;
		return _listeners != null && _listeners.TryGetValue(type, out list) && list.Count > 0;
	}

	/// <summary>
	/// Runs the listeners of e.type on this object, then, if the event bubbles, on each parent up
	/// to the stage. target is this object, currentTarget the one whose listeners run.
	/// </summary>
	public bool dispatchEvent(FlashEvent e)
	{
		e.target = this;
		for (DisplayObject d = this; d != null; d = e.bubbles ? d._parent : null)
		{
			e.currentTarget = d;
			d.CallListeners(e);
		}
		return true;
	}

	private void CallListeners(FlashEvent e)
	{
		List<Delegate> list;
		if (_listeners == null || !_listeners.TryGetValue(e.type, out list) || list.Count == 0)
			return;
		// A listener may add or remove listeners while it runs.
		Delegate[] copy = list.ToArray();
		for (int i = 0; i < copy.Length; i++)
		{
			js_event je = copy[i] as js_event;
			if (je != null)
				je(e as MouseEvent);
			else
				((Action<UnityEngine.Event>)copy[i])(null);
		}
	}

	private void AddListener(string type, Delegate listener)
	{
		if (listener == null)
			return;
		if (_listeners == null)
			_listeners = new Dictionary<string, List<Delegate>>();
		List<Delegate> list;
		if (!_listeners.TryGetValue(type, out list))
		{
			list = new List<Delegate>();
			_listeners[type] = list;
		}
		// As in Flash, adding the same listener twice keeps one.
		for (int i = 0; i < list.Count; i++)
			if (list[i].Equals(listener))
				return;
		list.Add(listener);
		if (IsMouseType(type))
			_numMouseListeners++;
	}

	private void RemoveListener(string type, Delegate listener)
	{
		List<Delegate> list;
		if (listener == null || _listeners == null || !_listeners.TryGetValue(type, out list))
			return;
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].Equals(listener))
			{
				list.RemoveAt(i);
				if (IsMouseType(type))
					_numMouseListeners--;
				return;
			}
		}
	}

	/// <summary>
	/// The events that come from a click collider (mouse moves come from the stage).
	/// </summary>
	private static bool IsMouseType(string type)
	{
		return type == MouseEvent.MOUSE_DOWN || type == MouseEvent.MOUSE_UP || type == MouseEvent.CLICK;
	}
}
