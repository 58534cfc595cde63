using System;
using System.Collections.Generic;

/// <summary>
/// Buttons of which at most one is selected: selecting one deselects the others.
/// </summary>
[Serializable]
public class ButtonSelectGroup
{
	private List<ButtonSelect> _buttons = new List<ButtonSelect>();
	private ButtonSelect _selectedButton;

	public virtual void AddButton(ButtonSelect b)
	{
		if (b != null && !_buttons.Contains(b))
			_buttons.Add(b);
	}

	/// <summary>
	/// Selects b (one of the group) and deselects the others; null deselects them all.
	/// </summary>
	public virtual void SelectButton(ButtonSelect b)
	{
		_selectedButton = _buttons.Contains(b) ? b : null;
		for (int i = 0; i < _buttons.Count; i++)
		{
			if (_buttons[i] == _selectedButton)
				_buttons[i].Select();
			else
				_buttons[i].Deselect();
		}
	}

	public virtual void Deselect()
	{
		SelectButton(null);
	}

	public virtual ButtonSelect GetButton(int i)
	{
		if (i < 0 || i >= _buttons.Count)
			return null;
		return _buttons[i];
	}

	public virtual ButtonSelect selectedButton
	{
		get { return _selectedButton; }
	}

	public virtual int numButtons
	{
		get { return _buttons.Count; }
	}

	public virtual void Destroy()
	{
		_buttons.Clear();
		_selectedButton = null;
	}
}
