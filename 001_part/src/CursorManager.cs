/*
 * Keeps one mouse cursor animation, plus an optional sub-cursor, inside a given display container.
 * The constructor stores itself as the static instance. Each Update moves both animations to the
 * mouse position, tints the main cursor while the button is held and keeps the sub-cursor layered
 * beneath the main one.
 */
using System;
using Boo.Lang;

[Serializable]
public class CursorManager 
{
	// SINGLETON
	[NonSerialized]
	private static CursorManager _instance;
	public static CursorManager instance { get { return _instance; } }
	
	// CHILD
	private FlashAnimation _subCursorAnim;
	private FlashAnimation _cursorAnim;
	private DisplayObjectContainer _cursorParent;
	private int _defaultAnimId;
	
	// PUBLIC ACCESSOR
	public virtual int defaultAnimId { get { return _defaultAnimId; } set { _defaultAnimId = value; SwitchCursorAnim(defaultAnimId); } }
	public virtual FlashAnimation cursorAnim { get { return _cursorAnim; } }
	public virtual FlashAnimation subCursorAnim { get { return _subCursorAnim; } }
	
	public CursorManager(DisplayObjectContainer cursorContainer)
	{
		if (_instance != null)
		{
			new Error("2 instances of Singleton class");
		}
		
		_cursorParent = cursorContainer;
		
		_instance = this;
	}
	
	public virtual void DestroyCursor()
	{
		if (_cursorAnim != null)
		{
			_cursorParent.removeChild(_cursorAnim);
			AnimationManager.instance.Destroy(_cursorAnim);
			_cursorAnim = null;
		}
	}
	
	public virtual void SetSubCursor(int idAnim)
	{
		_subCursorAnim = AnimationManager.instance.CreateAnimation(idAnim);
		_cursorParent.addChild(_subCursorAnim);
		_subCursorAnim.mouseChildren = _subCursorAnim.mouseEnabled = false;
	}
	
	public virtual void RemoveSubCursor()
	{
		if (_subCursorAnim != null)
		{
			Utils.LazyRemoveFromParent(_subCursorAnim);
			AnimationManager.instance.Destroy(_subCursorAnim);
			_subCursorAnim = null;
		}
	}
	
	public virtual void SwitchCursorAnim(int idAnim)
	{
		// Asking for the animation already shown returns early, so the cursor is not torn down and
		// recreated each time.
		if (_cursorAnim != null && _cursorAnim.metaAnimation.instanceType == idAnim)
		{
			return ;
		}
		
		DestroyCursor();
		
		// An id of -1 leaves no cursor at all after the old one is destroyed.
		if (idAnim != -1)
		{
			_cursorAnim = AnimationManager.instance.CreateAnimation(idAnim);
			_cursorParent.addChild(_cursorAnim);
			// Disabling mouse input on the animation keeps it from intercepting clicks meant for
			// what lies underneath.
			_cursorAnim.mouseChildren = _cursorAnim.mouseEnabled = false;
		}
	}
	
	public virtual void SwitchToDefault()
	{
		SwitchCursorAnim(_defaultAnimId);
	}
	
	public virtual void RemoveCursor()
	{
		DestroyCursor();
	}
	
	public virtual void Update(Game context)
	{
		int x = (int)KeyManager.GetMousePos().x;
		int y = (int)KeyManager.GetMousePos().y;
		
		if (_cursorAnim != null)
		{
			_cursorAnim.x = x;
			_cursorAnim.y = y;
			_cursorAnim.Update(context);
			
			if (KeyManager.IsMouseDown())
			{
				// While the mouse button is down the cursor gets a red tint; otherwise the default
				// colour is restored.
				Utils.SetColor(_cursorAnim, 255, 0, 0, 0,0,0,0, 1);
			}else{
				Utils.SetColor(_cursorAnim);
			}
		}
		
		if (_subCursorAnim != null)
		{
			_subCursorAnim.x = x;
			_subCursorAnim.y = y;
			_subCursorAnim.Update(context);
		}
		
		// If the sub-cursor sits above the main cursor in the child list, it is reinserted at the
		// main cursor's index, pushing the main cursor back on top.
		if (_subCursorAnim != null && _cursorAnim != null && _cursorParent.getChildIndex(_subCursorAnim) > _cursorParent.getChildIndex(_cursorAnim))
		{
			_cursorParent.addChildAt(_subCursorAnim, _cursorParent.getChildIndex(_cursorAnim));
		}
	}
}
