// Stand-in for the Google Play Games plugin and its service (sign-in, leaderboards in memory),
// and for the Android Play services types that src/ only names.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        // False: the player refuses the sign-in.
        public static bool signInAccepted = true;
        public static Dictionary<string, long> best = new();
        public static string leaderboardShown;
        private bool signedIn;

        public static PlayGamesPlatform Instance;

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback) => callback(signedIn = signInAccepted);

        public static void InitializeInstance(PlayGamesClientConfiguration config) => Instance = new PlayGamesPlatform();

        public static void Activate() => Social.Active = Instance;

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn && score > best.GetValueOrDefault(board))
            {
                best[board] = score;
            }
            callback(signedIn);
        }

        /// <summary>
        /// Only board is read here; start, rowCount, collection and timeSpan are ignored, and the
        /// data carries just the player's best, whereas the plugin fetches a page of leaderboard
        /// rows from the service.
        /// </summary>
        public void LoadScores(string board, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
            LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            callback(new LeaderboardScoreData { PlayerScore = new PlayGamesScore { value = best.GetValueOrDefault(board) } });
        }

        public void ShowLeaderboardUI(string board) => leaderboardShown = board;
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

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }

    public class PlayerStats
    {
    }
}
