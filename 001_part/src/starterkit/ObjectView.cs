using System;

/// <summary>
/// Logic around one clip (visual) of a screen. The owner calls Refresh when the data changes,
/// Update once a frame if the view animates, and Destroy when the screen goes; the clip itself
/// belongs to the screen and stays readable after Destroy.
/// </summary>
[Serializable]
public class ObjectView
{
	private MovieClip _visual;
	private bool _isDestroyed;

	public ObjectView(MovieClip visual)
	{
		_visual = visual;
	}

	public MovieClip visual
	{
		get { return _visual; }
	}

	public bool isDestroyed
	{
		get { return _isDestroyed; }
	}

	/// <summary>
	/// Shows the data on the clip; views fill their texts and frames in their override.
	/// </summary>
	public virtual void Refresh()
	{
	}

	/// <summary>
	/// One frame of the view's own animation; nothing moves by default.
	/// </summary>
	public virtual void Update()
	{
	}

	public virtual void Destroy()
	{
		_isDestroyed = true;
	}

	public virtual void Show()
	{
		if (_visual != null)
			_visual.visible = true;
	}

	public virtual void Hide()
	{
		if (_visual != null)
			_visual.visible = false;
	}
}
