using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The click catcher of a display object: a GameObject of its own with a BoxCollider that the
/// renderer sizes over the object's hit area each frame it draws it. Unity sends OnMouseDown and
/// OnMouseUp to the topmost collider under the pointer; they become MOUSE_DOWN, MOUSE_UP and CLICK
/// events of the display object. BeginFrame (before each draw) turns every collider off, so only
/// the objects drawn this frame take clicks.
/// </summary>
[Serializable]
public class ColliderListener : MonoBehaviour
{
	public DisplayObject displayObject;

	public BoxCollider boxCollider;

	[NonSerialized]
	private static Dictionary<DisplayObject, ColliderListener> _listeners = new Dictionary<DisplayObject, ColliderListener>();

	/// <summary>
	/// The listener of d (made on first use), its collider turned on for this frame. An empty hit
	/// area of d gets d's bounds.
	/// </summary>
	public static ColliderListener GetColliderListener(DisplayObject d)
	{
		d.FillHitArea();
		ColliderListener c;
		if (!_listeners.TryGetValue(d, out c))
		{
			GameObject go = new GameObject("ColliderListener " + d.name);
			c = (ColliderListener)go.AddComponent(typeof(ColliderListener));
			c.boxCollider = (BoxCollider)go.AddComponent(typeof(BoxCollider));
			c.displayObject = d;
			_listeners[d] = c;
		}
		c.boxCollider.enabled = true;
		return c;
	}

	/// <summary>
	/// Called once a frame before the draw: turns every collider off, and drops those of objects
	/// that no longer listen to the mouse (and those whose GameObject was destroyed).
	/// </summary>
	public static void BeginFrame()
	{
		List<DisplayObject> gone = null;
		foreach (KeyValuePair<DisplayObject, ColliderListener> pair in _listeners)
		{
			if (pair.Key.hasMouseEvent && pair.Value && pair.Value.boxCollider)
			{
				pair.Value.boxCollider.enabled = false;
			}
			else
			{
				if (gone == null)
					gone = new List<DisplayObject>();
				gone.Add(pair.Key);
			}
		}
		if (gone == null)
			return;
		for (int i = 0; i < gone.Count; i++)
		{
			ColliderListener c = _listeners[gone[i]];
			_listeners.Remove(gone[i]);
			c.displayObject = null;
			UnityEngine.Object.Destroy(c.gameObject);
		}
	}

	public virtual void OnMouseDown()
	{
		Dispatch(MouseEvent.MOUSE_DOWN);
	}

	public virtual void OnMouseUp()
	{
		Dispatch(MouseEvent.MOUSE_UP);
		Dispatch(MouseEvent.CLICK);
	}

	private void Dispatch(string type)
	{
		if (displayObject == null)
			return;
		Point p = KeyManager.GetMousePos();
		displayObject.dispatchEvent(new MouseEvent(type, p.x, p.y));
	}
}
