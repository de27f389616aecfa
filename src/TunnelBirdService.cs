/*
 * Holds the leaderboard id that PlayService uses to post and read scores.
 */
using UnityEngine;
public static class TunnelBirdService
{

    public const string leaderboard_ranking = "LEADERBOARD_ID_PLACEHOLDER";
}
