/*
 * Static hooks for a gift service. Init creates a named GameObject only on its first call,
 * RefreshBtn hides the given button, and the other hooks have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class GiftizController {

	private static bool _init; 

	static GiftizController()
	{
	}

	public static void Init()
	{
		if(_init)
			return;
		
		GameObject listener = new GameObject("GiftizListener");
		_init = true;
	}

	public static void RegisterInApp(float usDollar)
	{
		
	}

	public static void RefreshBtn(MovieClip giftizBtn)
	{
		giftizBtn.visible = false;
	}

	public static void BtnClicked()
	{
	}

	public static void MissionComplete()
	{
	}
}
