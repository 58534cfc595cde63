using System;

/// <summary>
/// Entry point to the outside services: the store (premium API), the achievement service and the
/// score service. Each is created on first use and then shared.
/// </summary>
public class ExternalAPIManager
{
	[NonSerialized]
	private static ExternalPremiumAPI _premiumAPI;

	[NonSerialized]
	private static ExternalAchievementAPI _achievementAPI;

	[NonSerialized]
	private static ExternalScoreAPI _scoreAPI;

	public static ExternalPremiumAPI getpremiumAPI()
	{
		if (_premiumAPI == null)
			_premiumAPI = new ExternalPremiumAPI();
		return _premiumAPI;
	}

	public static ExternalAchievementAPI getachievementAPI()
	{
		if (_achievementAPI == null)
			_achievementAPI = new ExternalAchievementAPI();
		return _achievementAPI;
	}

	public static ExternalScoreAPI getscoreAPI()
	{
		if (_scoreAPI == null)
			_scoreAPI = new ExternalScoreAPI();
		return _scoreAPI;
	}
}
