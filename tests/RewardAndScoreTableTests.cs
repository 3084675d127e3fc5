/*
 * Tests the reward timer and the score-table buttons through the shared statics and the GoogleGPGS
 * stub.
 */
using UnityEngine;
using Xunit;

public class RewardAndScoreTableTests : SceneTest
{
    [Fact]
    public void RewardPlaysAndAdds4000After2s()
    {
        Controller.totalAmount = 100;
        var reward = Build<Reward>();
        Time.Advance(1.5f);
        Assert.Equal(100, Controller.totalAmount);
        // At 1.5 s nothing is added; the 2 s wake falls in this step, so 100 + 4000 = 4100.
        Time.Advance(0.5f);
        Assert.Equal(4100, Controller.totalAmount);
        Assert.True(reward.audio.isPlaying);
    }

    [Fact]
    public void RewardDestroyedBefore2sAddsNothing()
    {
        Controller.totalAmount = 100;
        var reward = Build<Reward>();
        Time.Advance(1);
        Object.Destroy(reward.gameObject);
        // Advance drops waits whose owner is destroyed, so the wake at 2 s never runs.
        Time.Advance(2);
        Assert.Equal(100, Controller.totalAmount);
    }

    [Fact]
    public void RankingSubmitsTheRecordToTheBoardItShows()
    {
        var gpgs = GoogleGPGS.Instance();
        (gpgs.shownLeaderboard, Controller.record) = (null, 1234);
        gpgs.scores.Clear();
        var ranking = Build<ScoreTable_Button_Ranking>();
        ranking.Button();
        Assert.True(ranking.audio.isPlaying);
        Assert.Equal(1234, gpgs.scores[gpgs.shownLeaderboard]);
    }

    [Fact]
    public void RestartRestoresVolumeAndStartsACopyOfLoading()
    {
        var restart = Build<ScoreTable_Button_Restart>();
        restart.loading = Build<Reward>().gameObject; // its Reward shows when the copy starts
        (AudioListener.volume, Controller.totalAmount) = (0, 0);
        restart.Button();
        Object.Destroy(restart.loading); // so that only the copy runs
        // The clone's Reward starts in this Advance and adds 4000 at 2 s; had the original stayed,
        // it would add another 4000 for 8000.
        Time.Advance(2);
        Assert.True(restart.audio.isPlaying);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(4000, Controller.totalAmount);
    }
}
