/*
 * Holds one achievement's number, points, title, description, icon and its id on each of four
 * sign-in services, all set once by the constructor; of these values, only gameCenterId can be
 * read from outside the class.
 */
using System;

/// <summary>
/// An achievement as the sign-in services know it: its id on each service.
/// </summary>
[Serializable]
public class MetaExternalAchievement
{
	private int _id;
	private int _points;
	private string _title;
	private string _description;
	private object _icon;
	private string _kongregateId;
	private string _mochiId;
	private string _gameCenterId;
	private string _openFeintId;

	public MetaExternalAchievement(int id, int points, string title, string description, object icon,
		string kongregateId, string mochiId, string gameCenterId, string openFeintId)
	{
		_id = id;
		_points = points;
		_title = title;
		_description = description;
		_icon = icon;
		_kongregateId = kongregateId;
		_mochiId = mochiId;
		_gameCenterId = gameCenterId;
		_openFeintId = openFeintId;
	}

	/// <summary>
	/// Read-only: nothing in the class changes the stored values after construction.
	/// </summary>
	public virtual string gameCenterId
	{
		get { return _gameCenterId; }
	}
}
