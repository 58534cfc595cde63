using System;

/// <summary>
/// Registry of the screen classes. The framework's own intro comes first: a screen that plays
/// its clip to the end (FF_Main shows it before the title when VersionInfo.canShowEldemexAnims).
/// </summary>
[Serializable]
public class ScreenFactory : ObjectFactory
{
	[NonSerialized]
	public static int ELDEMEX_INTRO;

	public ScreenFactory()
	{
		ELDEMEX_INTRO = PushClassLink(typeof(WaitForTheEndScreen));
	}
}
