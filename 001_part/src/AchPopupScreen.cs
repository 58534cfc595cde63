/*
 * Shows an achievement popup. ShowAch stores the trophy and the close callback, then Refresh fills
 * in the description and the gold bonus. The popup closes with that callback when it is clicked,
 * or by itself once the idle animation nears its last frames. Init registers the click listener
 * that RemoveListeners later removes.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class AchPopupScreen : OpenCloseScreen
{
    private MetaTrophy _metaAch;
    private Callback _closeCallback;

    /// <summary>
    /// Makes sure ShowIdle triggers the automatic close once. Init sets it back to false.
    /// </summary>
    private bool _closedCalled;

    private TextField achDesc { get {return panel.getChildByName("achDesc") as TextField;}}

    public virtual MovieClip newStock {get{return panel.getChildByName("newStock") as MovieClip;}}
    public virtual TextField bonusTxt{get {return panel.getChildByName("bonusTxt") as TextField;}}
    protected override int openFrame {get{return 1;}}
    protected override int idleFrame { get { return 10; } }
    protected override int closeFrame {get{return 20;}}

    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);
        animation.addEventListener(MouseEvent.MOUSE_DOWN, onClick);
        _closedCalled = false;
        animation.x += ResolutionManager.GetXOffsetLeft();
        // The y offset gets an extra 100 units on top of the resolution-based offset.
        animation.y += ResolutionManager.GetYOffsetDown() + 100;
    }

    public override void RemoveListeners()
    {
        base.RemoveListeners();
        animation.removeEventListener(MouseEvent.MOUSE_DOWN, onClick);
    }

    private void onClick(MouseEvent e)
    {
        Close(true, _closeCallback);
    }

    public virtual void ShowAch(MetaTrophy metaAch, Callback callback)
    {
        _metaAch= metaAch;
        _closeCallback = callback;
        // Refresh dereferences _metaAch, so it only works after a trophy has been stored here.
        Refresh();
    }

    public override void Update(MainGame context)
    {
        base.Update(context);
    }

    public override void ShowIdle(MainGame context)
    {
        base.ShowIdle(context);        
        // Steps one frame per idle tick and wraps around: with 30 total frames, frame 30 becomes
        // 30 % 30 + 1 = 1.
        panel.gotoAndStop(panel.currentFrame%panel.totalFrames + 1);
        // Closes three frames before the end. With 30 frames, this fires at frame 27.
        if (panel.currentFrame >= panel.totalFrames - 3 && !_closedCalled)
        {
            Close(true, _closeCallback);
            _closedCalled = true;
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        achDesc.text = TextFactory.getinstance().GetMsg(_metaAch.descId);
        // For numGold 50 the text is the localized bonus label followed by ": $50".
        bonusTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_BONUS)+": $" + _metaAch.numGold;
    }



    public override FlashAnimation CreateVisual()
    {
        return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_ACHPOPUP_SCREEN);
    }
}
