using System;
using System.Collections.Generic;

/// <summary>
/// A view holding child views: Refresh, Update and Destroy go down to each of them, and rolling
/// the mouse over or out of a child's clip calls OnRollOverView / OnRollOutView.
/// </summary>
[Serializable]
public class ObjectGroupView : ObjectView
{
	private UnityScript.Lang.Array _views = new UnityScript.Lang.Array();
	private List<js_event> _overListeners = new List<js_event>();
	private List<js_event> _outListeners = new List<js_event>();

	public ObjectGroupView(MovieClip visual) : base(visual)
	{
	}

	/// <summary>
	/// The child views, in the order they were added.
	/// </summary>
	public UnityScript.Lang.Array views
	{
		get { return _views; }
	}

	public virtual void AddView(ObjectView v)
	{
		if (v == null)
			return;
		_views.push(v);
		js_event over = new js_event(delegate { OnRollOverView(v); });
		js_event outListener = new js_event(delegate { OnRollOutView(v); });
		_overListeners.Add(over);
		_outListeners.Add(outListener);
		if (v.visual != null)
		{
			v.visual.addEventListener(MouseEvent.ROLL_OVER, over);
			v.visual.addEventListener(MouseEvent.ROLL_OUT, outListener);
		}
	}

	/// <summary>
	/// The child view whose clip is d, or null.
	/// </summary>
	public virtual ObjectView GetViewFromVisual(DisplayObject d)
	{
		if (d == null)
			return null;
		for (int i = 0; i < _views.length; i++)
		{
			ObjectView v = _views[i] as ObjectView;
			if (v != null && v.visual == d)
				return v;
		}
		return null;
	}

	/// <summary>
	/// The mouse came over the clip of child view v.
	/// </summary>
	protected virtual void OnRollOverView(ObjectView v)
	{
	}

	/// <summary>
	/// The mouse left the clip of child view v.
	/// </summary>
	protected virtual void OnRollOutView(ObjectView v)
	{
	}

	public override void Refresh()
	{
		base.Refresh();
		for (int i = 0; i < _views.length; i++)
			(_views[i] as ObjectView).Refresh();
	}

	public override void Update()
	{
		base.Update();
		for (int i = 0; i < _views.length; i++)
			(_views[i] as ObjectView).Update();
	}

	public override void Destroy()
	{
		base.Destroy();
		for (int i = 0; i < _views.length; i++)
		{
			ObjectView v = _views[i] as ObjectView;
			if (v.visual != null)
			{
				v.visual.removeEventListener(MouseEvent.ROLL_OVER, _overListeners[i]);
				v.visual.removeEventListener(MouseEvent.ROLL_OUT, _outListeners[i]);
			}
			v.Destroy();
		}
	}
}
