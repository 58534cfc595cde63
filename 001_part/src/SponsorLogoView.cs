/*
 * Makes the sponsor logo clickable. A click opens one of two sponsor URLs from VersionInfo, chosen
 * by linkToGame, and then refreshes every screen. Refresh shows the logo frame given by
 * VersionInfo and shows a branded child only when that frame matches a specific constant.
 */
using System;
using UnityEngine;

[Serializable]
public class SponsorLogoView : ObjectView
{
	private bool _linkToGame;

	public SponsorLogoView(MovieClip visual) : base(visual)
	{
		visual.addEventListener(MouseEvent.MOUSE_DOWN, onClickLogo);
		// Refreshing in the constructor puts the logo on the right frame before the first external
		// Refresh.
		Refresh();
	}

	private void onClickLogo(MouseEvent e)
	{
		// linkToGame defaults to false, so the general sponsor site is used unless a caller sets
		// it.
		if (linkToGame == true)
		{
			// An empty URL makes the click do nothing, and RefreshAll is skipped as well.
			if (VersionInfo.sponsorSiteThisGameUrl == string.Empty)
				return;
			VersionInfo.OnClickSponsorThisGame(null);
		}
		else
		{
			if (VersionInfo.sponsorSiteUrl == string.Empty)
				return;
			VersionInfo.OnClickSponsorSite(null);
		}
		ScreenManager.getinstance().RefreshAll();
	}

	public override void Destroy()
	{
		base.Destroy();
		visual.removeEventListener(MouseEvent.MOUSE_DOWN, onClickLogo);
	}

	public override void Refresh()
	{
		base.Refresh();
		logo.gotoAndStop(VersionInfo.sponsorVisualFrame);
		// The branded child may be absent from the logo clip, so it is checked before use.
		if (daltavikGroupBrand != null)
			daltavikGroupBrand.visible = (VersionInfo.sponsorVisualFrame == VersionInfo.FRAME_DALTAVIK_GROUP);
	}

	private MovieClip logo => visual.getChildByName("logoMedium") as MovieClip;

	private MovieClip daltavikGroupBrand => logo.getChildByName("daltavikGroupBrand") as MovieClip;

	public virtual bool linkToGame
	{
		get => _linkToGame;
		set => _linkToGame = value;
	}
}
