/*
 * Tests, through PlayGamesPlatform's static fields, how LoginStart's Start reconciles the stored
 * Top with the ranking board, and how ShowRanking signs in, posts the Top and opens that board.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

// Jobs 4 and 5: the sign-in, the Top on the ranking leaderboard, and the ranking.
public class PlayServiceTests
{
    private const string Ranking = TunnelBirdService.leaderboard_ranking;

    private static void SignIn(bool accepted, int top, long best)
    {
        (PlayGamesPlatform.signInAccepted, PlayGamesPlatform.best[Ranking]) = (accepted, best);
        PlayerPrefs.SetInt("Top", top);
        new GameObject("Login").AddComponent<LoginStart>().gameObject.SendMessage("Start");
    }

    /// <summary>
    /// The rows are: accepted, Top, board best, then the expected Top and best. A signed-in player
    /// ends with the larger value on both sides, for example 7 over 3, while a refusal leaves 2 and
    /// 9 apart.
    /// </summary>
    [Theory]
    [InlineData(true, 7, 3, 7, 7)]
    [InlineData(true, 2, 9, 9, 9)]
    [InlineData(false, 2, 9, 2, 9)]
    public void SignInSyncsTheTopWithTheLeaderboard(bool accepted, int top, long best, int topAfter, long bestAfter)
    {
        SignIn(accepted, top, best);
        Assert.Equal((topAfter, bestAfter), (PlayerPrefs.GetInt("Top"), PlayGamesPlatform.best[Ranking]));
    }

    [Fact]
    public void RankingSignsInFirstThenShowsTheLeaderboard()
    {
        SignIn(false, 4, 0);
        (PlayGamesPlatform.signInAccepted, PlayGamesPlatform.leaderboardShown) = (true, null);
        new GameObject("Bird").AddComponent<BirdController>().ShowRanking();
        Assert.Equal((4, Ranking), (PlayGamesPlatform.best[Ranking], PlayGamesPlatform.leaderboardShown));
    }
}
