/*
 * Describes a player-statistics service. loadPlayerStats takes an API client and a boolean and
 * returns a pending result. The result interface extends Result, so it carries a status, and
 * supplies a PlayerStats of session, purchase, spend and churn figures.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {

    public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result {

        global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }

    public interface Stats{

        global::Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg0, bool arg1);
    }

    public interface PlayerStats{

        float getAverageSessionLength();

        float getChurnProbability();

        int getDaysSinceLastPlayed();

        int getNumberOfPurchases();

        int getNumberOfSessions();

        float getSessionPercentile();

        float getSpendPercentile();

        float getSpendProbability();

        float getHighSpenderProbability();

        float getTotalSpendNext28Days();
    }
}
