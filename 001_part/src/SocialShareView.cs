/*
 * Wires three child buttons to open fixed URLs from VersionInfo through
 * Utils.navigateToURLAndRecord. Destroy removes the same handlers that the constructor added. Hide
 * and Show toggle the clip's visibility directly and do not call the base versions.
 */
using System;
using UnityEngine;

[Serializable]
public class SocialShareView : ObjectView
{
	public SocialShareView(MovieClip visual) : base(visual)
	{
		eldemex.addEventListener(MouseEvent.MOUSE_DOWN, onClickEldemex);
		twitter.addEventListener(MouseEvent.MOUSE_DOWN, onClickTwitter);
		facebook.addEventListener(MouseEvent.MOUSE_DOWN, onClickFacebook);
	}

	public override void Destroy()
	{
		base.Destroy();
		// Removal uses the same method references that were added, so each constructor
		// subscription is undone.
		eldemex.removeEventListener(MouseEvent.MOUSE_DOWN, onClickEldemex);
		twitter.removeEventListener(MouseEvent.MOUSE_DOWN, onClickTwitter);
		facebook.removeEventListener(MouseEvent.MOUSE_DOWN, onClickFacebook);
	}

	public override void Refresh()
	{
		base.Refresh();
	}

	private void onClickFacebook(MouseEvent @event)
	{
		Utils.navigateToURLAndRecord(VersionInfo.URL_ELDEMEX_FACEBOOK);
	}

	private void onClickTwitter(MouseEvent @event)
	{
		Utils.navigateToURLAndRecord(VersionInfo.URL_ELDEMEX_TWITTER);
	}

	/// <summary>
	/// This button opens the forum URL constant.
	/// </summary>
	private void onClickEldemex(MouseEvent @event)
	{
		Utils.navigateToURLAndRecord(VersionInfo.URL_ELDEMEX_FORUM);
	}

	public override void Hide()
	{
		visual.visible = false;
	}

	public override void Show()
	{
		visual.visible = true;
	}

	private Button eldemex => visual.getChildByName("eldemex") as Button;

	private Button twitter => visual.getChildByName("twitter") as Button;

	private Button facebook => visual.getChildByName("facebook") as Button;
}
