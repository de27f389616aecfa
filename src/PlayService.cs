/*
 * Static wrapper around Google Play Games for login, score posting, reading and leaderboard
 * display. Login activates the platform and authenticates. On success, it reconciles the saved
 * "Top" record with the player's leaderboard score. PostScore and GetPlayScore talk to the
 * leaderboard named in TunnelBirdService. is_login is shared state, set only by the authentication
 * callback and read by ShowRanking.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;
using System;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games;
using Com.Google.Android.Gms.Games.Stats;
using GooglePlayGames.BasicApi.Multiplayer;

public class PlayService
{
    static bool is_login = false;

    public static void Login()
    {
        // Builder is used with no options, so the platform runs on its default configuration.
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration
        .Builder()

        .Build();

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        try
        {
            // try/catch covers exceptions thrown by the Authenticate call itself; the success flag
            // arrives later in the callback.
            Social.localUser.Authenticate((bool sucess) =>
            {
                is_login = sucess;
                if (isLogin())
                {
                    GetPlayScore(TunnelBirdService.leaderboard_ranking, (long ScorePlay) =>
                    {
                        // The higher score wins: local 12 against server 8 posts 12, while local 5
                        // against server 8 stores 8 locally; ties overwrite local with the server
                        // value.
                        if (PlayerPrefs.GetInt("Top") > ScorePlay)
                        {
                            PlayService.PostScore(PlayerPrefs.GetInt("Top"), TunnelBirdService.leaderboard_ranking);
                        }
                        else
                        {
                            PlayerPrefs.SetInt("Top", (int)ScorePlay);
                        }
                    });
                }
            });
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }
    /// <summary>
    /// verify if user is login
    /// </summary>
    /// <returns></returns>
    private static bool isLogin()
    {
        return is_login;
        
    }
    /// <summary>
    /// Post score to leaderboard
    /// </summary>
    /// <param name="score">player score</param>
    /// <param name="leaderBoard">leaderboard</param>
    public static void PostScore(long score, string leaderBoard)
    {
        // The callback is empty, so a failed post is not reported or retried.
        Social.ReportScore(score, leaderBoard, (bool sucess) =>
        {

        });
    }


    private static void ShowLeaderboard(string leaderBoard)
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderBoard);
    }

    public static void GetPlayScore(string leaderBoard, Action<long> retorno)
    {
        // One player-centered row from the public all-time board is requested, so PlayerScore
        // holds this player's own entry.
        PlayGamesPlatform.Instance.LoadScores(leaderBoard, LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime,
            data =>
            {
                retorno(data.PlayerScore.value);
            }
            );
    }

    public static void ShowRanking()
    {
        // The leaderboard call follows right after Login returns, not from its authentication
        // callback.
        if (!isLogin()) Login();
        ShowLeaderboard(TunnelBirdService.leaderboard_ranking);
    }
}
