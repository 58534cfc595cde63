using System;

/// <summary>
/// A button with a selected state: frame 1 when not selected, frame 2 when selected.
/// </summary>
[Serializable]
public class ButtonSelect : Button
{
	public static int FRAME_UNSELECTED = 1;
	public static int FRAME_SELECTED = 2;

	private bool _selected;

	public ButtonSelect()
	{
		ShowState();
	}

	public virtual void Select()
	{
		_selected = true;
		ShowState();
	}

	public virtual void Deselect()
	{
		_selected = false;
		ShowState();
	}

	public virtual bool selected
	{
		get { return _selected; }
	}

	private void ShowState()
	{
		int frame = _selected ? FRAME_SELECTED : FRAME_UNSELECTED;
		gotoAndStop(System.Math.Min(frame, System.Math.Max(1, totalFrames)));
	}
}
