using System;

/// <summary>
/// The achievement service (Game Center and the like). This build has no sign-in, so it is never
/// connected and bestowed achievements are not sent anywhere; the game's own AchievementManager
/// still records them.
/// </summary>
public class ExternalAchievementAPI
{
	private bool _connected;

	public virtual bool getconnected()
	{
		return _connected;
	}

	public virtual void bestowAchievement(MetaExternalAchievement ach)
	{
		if (!_connected || ach == null)
			return;
		UnityEngine.Debug.Log("Achievement sent: " + ach.gameCenterId);
	}
}
