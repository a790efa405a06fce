/*
 * Declares loading player stats for a client, with an optional forced reload, as a pending result,
 * plus a result type exposing PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats {
    using Com.Google.Android.Gms.Common.Api;

    public interface Stats {

        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(
            GoogleApiClient googleApiClient, bool forceReload);
    }

    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
        PlayerStats getPlayerStats();
    }
}
