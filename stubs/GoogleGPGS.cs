// Stand-in for the Google Play Games plug-in: no sign-in or server, it keeps the score submitted for each
// leaderboard and the board shown, and prints them.
using System.Collections.Generic;
using UnityEngine;

public class GoogleGPGS
{
    static readonly GoogleGPGS instance = new GoogleGPGS();
    public Dictionary<string, float> scores = new Dictionary<string, float>();
    public string shownLeaderboard;

    public static GoogleGPGS Instance() => instance;

    public void SubmitScore(string leaderboardId, float score)
    {
        scores[leaderboardId] = score;
        Time.Log($"score {score} submitted to {leaderboardId}");
    }

    public void ShowLeaderboard(string leaderboardId)
    {
        shownLeaderboard = leaderboardId;
        Time.Log("leaderboard shown: " + leaderboardId);
    }
}
