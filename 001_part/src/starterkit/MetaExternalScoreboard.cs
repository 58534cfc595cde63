using System;

/// <summary>
/// A high-score board as the sign-in services know it: its id on each service.
/// </summary>
[Serializable]
public class MetaExternalScoreboard
{
	private int _id;
	private string _title;
	private string _gameCenterId;
	private string _openFeintId;

	public MetaExternalScoreboard(int id, string title, string gameCenterId, string openFeintId)
	{
		_id = id;
		_title = title;
		_gameCenterId = gameCenterId;
		_openFeintId = openFeintId;
	}

	public virtual string gameCenterId
	{
		get { return _gameCenterId; }
	}
}
