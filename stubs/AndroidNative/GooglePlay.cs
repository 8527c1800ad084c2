// Stand-in for Stan's Android Native (Google Play games): sign-in is granted at once; scores and achievements are
// kept in memory.
using System;
using System.Collections.Generic;
using SA.Common.Models;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    private GPConnectionState current = GPConnectionState.STATE_UNCONFIGURED;

    public static GPConnectionState state
    {
        get { return instance.current; }
    }

    public void connect()
    {
        Console.WriteLine("[GooglePlay] connect: player signed in");
        if (current == GPConnectionState.STATE_CONNECTED)
        {
            return;
        }
        current = GPConnectionState.STATE_CONNECTED;
        dispatch("player_connected");
        dispatch("connection_result_received");
    }

    public void disconnect()
    {
        Console.WriteLine("[GooglePlay] disconnect");
        current = GPConnectionState.STATE_DISCONNECTED;
    }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    // What the service holds, for tests: best score per leaderboard, unlocked achievements, steps per achievement.
    public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
    public readonly HashSet<string> UnlockedAchievements = new HashSet<string>();
    public readonly Dictionary<string, int> AchievementSteps = new Dictionary<string, int>();

    public void SubmitScore(string leaderboardName, long score)
    {
        if (Call("SubmitScore " + leaderboardName + " " + score))
        {
            long best;
            // Keeps the higher score for every board, as Google Play does for a high-to-low
            // leaderboard; a low-to-high board there keeps the lower one.
            if (!Scores.TryGetValue(leaderboardName, out best) || score > best)
            {
                Scores[leaderboardName] = score;
            }
        }
    }

    public void submitScore(string leaderboardName, long score)
    {
        SubmitScore(leaderboardName, score);
    }

    public void UnlockAchievement(string achievementName)
    {
        if (Call("UnlockAchievement " + achievementName))
        {
            UnlockedAchievements.Add(achievementName);
        }
    }

    public Result IncrementAchievementById(string achievementId, int numsteps)
    {
        if (Call("IncrementAchievementById " + achievementId + " +" + numsteps))
        {
            int steps;
            AchievementSteps.TryGetValue(achievementId, out steps);
            AchievementSteps[achievementId] = steps + numsteps;
        }
        return new Result();
    }

    /// <summary>
    /// The show calls only print here, where the real plugin opens Google Play's achievements or
    /// leaderboard screen.
    /// </summary>
    public void ShowAchievementsUI()
    {
        Call("ShowAchievementsUI");
    }

    public void showAchievementsUI()
    {
        ShowAchievementsUI();
    }

    public void ShowLeaderBoardById(string leaderboardId)
    {
        Call("ShowLeaderBoardById " + leaderboardId);
    }

    public void showLeaderBoard(string leaderboardName)
    {
        Call("showLeaderBoard " + leaderboardName);
    }

    private static bool Call(string what)
    {
        bool signedIn = GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED;
        Console.WriteLine("[GooglePlay] " + what + (signedIn ? "" : " (not signed in: ignored)"));
        return signedIn;
    }
}
