/*
 * Starts play, checks the title screen, music and slot 0 progress, then restarts and expects the
 * game-opened count to rise by exactly one.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartOpensTitleAndCountsTheOpeningAcrossRestarts()
	{
		Play play = new Play("start");
		Assert.NotNull(Play.Open<TitleScreen>());
		// The start button's click box stands over its hit area: positive height.
		play.Wait(1);
		Assert.True(ColliderListener.GetColliderListener(Play.Open<TitleScreen>().startBtn).boxCollider.size.y > 0);
		Assert.Equal(SK_SfxFactory.ID_MUSIC_UI, Jukebox.getinstance().currentMusicId);
		// Requires the same instance, not just equal values.
		Assert.Same(FileManager.getinstance().GetGameProgress(0), SK_GameProgress.getgameProgess());
		// Read before the restart so the later check compares against this run's count.
		double opened = StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_OPENED);


		play.Restart();
		Assert.NotNull(Play.Open<TitleScreen>());
		Assert.Equal(opened + 1, StatsStatic.getinstance().GetValue(StatsStatic.ID_GAME_OPENED));
	}
}
