using System;

/// <summary>
/// The score service (leaderboards). This build has no sign-in, so it is never connected: scores
/// are not sent and no board is shown. The highscore itself is kept in the save.
/// </summary>
public class ExternalScoreAPI
{
	private bool _connected;

	public virtual bool getconnected()
	{
		return _connected;
	}

	/// <summary>
	/// Sends a score to a board; onSent is called once the service has it.
	/// </summary>
	public virtual void SendScore(int score, Callback onSent, MetaExternalScoreboard board)
	{
		if (!_connected || board == null)
			return;
		UnityEngine.Debug.Log("Score " + score + " sent to " + board.gameCenterId);
		if (onSent != null)
			onSent.DoCallback();
	}

	public virtual void ShowHighscore(MetaExternalScoreboard board)
	{
		if (!_connected || board == null)
			return;
		UnityEngine.Debug.Log("Showing board " + board.gameCenterId);
	}
}
