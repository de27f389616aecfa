// Stand-in for the Google Play Games plugin and its service: the device's player signs in
// unless told to refuse, and the leaderboards keep the player's best in memory.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        // False: the player refuses the sign-in.
        public static bool signInAccepted = true;
        public static Dictionary<string, long> best = new Dictionary<string, long>();
        public static string leaderboardShown;

        public static PlayGamesPlatform Instance { get; private set; }

        private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

        public ILocalUser localUser => user;

        public static void InitializeInstance(PlayGamesClientConfiguration config) => Instance = new PlayGamesPlatform();

        public static void Activate() => Social.Active = Instance;

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated && score > best.GetValueOrDefault(board))
            {
                best[board] = score;
            }
            callback(user.authenticated);
        }

        public void LoadScores(string board, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
            LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            callback(new LeaderboardScoreData { PlayerScore = new PlayGamesScore { value = best.GetValueOrDefault(board) } });
        }

        public void ShowLeaderboardUI(string board)
        {
            leaderboardShown = board;
            Debug.Log("Leaderboard shown: " + board);
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = PlayGamesPlatform.signInAccepted;
            callback(authenticated);
        }
    }

    public class PlayGamesScore : IScore
    {
        public long value { get; set; }
    }

    public class TokenClient
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }

    public class LeaderboardScoreData
    {
        public IScore PlayerScore;
    }

    public enum LeaderboardStart
    {
        PlayerCentered,
    }

    public enum LeaderboardCollection
    {
        Public,
    }

    public enum LeaderboardTimeSpan
    {
        AllTime,
    }

    public class CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
}

namespace GooglePlayGames.BasicApi.SavedGame
{
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}
