/*
 * Lays out 24 trophy buttons named ach0 to ach23. Each gets a TrophyBtnView for the trophy with
 * the same ref id. The panel shows the title, description and gold bonus of the selected trophy.
 * Clicking a button stores its trophy, marks the button in the group and refreshes. At start,
 * TROPHY_1 and the first button are selected.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class TrophySelectorView : ObjectGroupView
{
	/// <summary>
	/// Holds the trophy views for Destroy to walk through.
	/// </summary>
	private UnityScript.Lang.Array _views;
	private MetaTrophy _metaTrophySelected;
	
	private ButtonSelectGroup _btnGroup;
	
	public TrophySelectorView(MovieClip visual, AchievementScreen screen) : base(visual)
	{
		_views = new UnityScript.Lang.Array();
		
		_btnGroup = new ButtonSelectGroup();
		
		// The count is fixed, so the visual must hold ach0 through ach23.
		for (int i = 0; i < 24; ++i)
		{
			ButtonSelect b = GetAchVisual(i);
			
			MetaTrophy m = MetaTrophyEnum.GetAchByRefId(i);
			
			TrophyBtnView v = new TrophyBtnView(b);
			v.SetMetaTrophy(m);
			
			b.addEventListener(MouseEvent.MOUSE_DOWN, onMouseDown);
			
			screen.InitOkBtn(b);
			
			_btnGroup.AddButton(b);
			
			AddView(v);
			_views.push(v);
		}
		
		SetMetaTrophy(MetaTrophyEnum.TROPHY_1);
		_btnGroup.SelectButton(GetAchVisual(0));
	}
	
	public override void Destroy()
	{
		base.Destroy();
		
		while (_views.length > 0) {
			// Each view is shifted off the front, so the list is empty when the loop ends.
			TrophyBtnView v = _views.shift() as TrophyBtnView;
			
			v.Destroy();
			v.buttonVisual.removeEventListener(MouseEvent.MOUSE_DOWN, onMouseDown);
		}
	}
	
	void SetMetaTrophy(MetaTrophy m)
	{
		_metaTrophySelected = m;
	}
	
	void onMouseDown(MouseEvent e)
	{
		
		ButtonSelect target = e.target as ButtonSelect;
		TrophyBtnView v = GetViewFromVisual(target) as TrophyBtnView;
		
		// If no view matches the clicked target, the previous trophy stays selected, though the
		// button is still marked.
		if (v != null) 
			SetMetaTrophy(v.metaTrophy);
		
		_btnGroup.SelectButton(target);
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		
		// With no trophy or the null trophy, the title shows a roll-over prompt and the
		// description and gold fields are cleared.
		if (_metaTrophySelected == null || _metaTrophySelected == MetaTrophyEnum.NULL_TROPHY) {
			achTitleTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_ROLL_OVER_ACH);
			achDescTxt.text = string.Empty;
			goldTxt.text = string.Empty;
		} else {
			achTitleTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_ACH);
			achDescTxt.text = TextFactory.getinstance().GetMsg(_metaTrophySelected.descId);
			// The gold bonus is passed through Utils.PutVirgules and placed after the bonus label
			// and a dollar sign.
			goldTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_BONUS) + ": $" + Utils.PutVirgules(_metaTrophySelected.numGold);
		}
		
	}
	
	public virtual ButtonSelect GetAchVisual(int i)
	{
		return visual.getChildByName("ach" + i) as ButtonSelect;
	}
	
	public virtual int numViews {
		get {
			return _views.length;
		}
	}

	public virtual TextField achTitleTxt {
		get {
			return visual.getChildByName("achTitleTxt") as TextField;
		}
	}

	public virtual TextField achDescTxt {
		get {
			return visual.getChildByName("achDescTxt") as TextField;
		}
	}

	public virtual TextField goldTxt {
		get {
			return visual.getChildByName("goldTxt") as TextField;
		}
	}
	
}
