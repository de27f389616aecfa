using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games.Stats;

namespace Com.Google.Android.Gms.Games.Stats
{
	// Namespace: com.google.android.gms.games.stats
	/// <summary>
	/// <para>Result delivered as a result of calling loadPlayerStats. </para>
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
	{
		/// <summary>
		/// Adds the loaded player statistics to the status inherited from Result.
		/// </summary>
		global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
	}
}
