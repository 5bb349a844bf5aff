// Stand-in for the Google Play services types that build on the plug-in's own interfaces in src/
// (the services can't be had here); so they build into the game's assembly.
namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R> where R : Result
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject : Stats_LoadPlayerStatsResult
    {
        private readonly Common.Api.Status status;
        private readonly PlayerStats playerStats;

        public Stats_LoadPlayerStatsResultObject(Common.Api.Status status, PlayerStats playerStats)
        {
            this.status = status;
            this.playerStats = playerStats;
        }

        public Common.Api.Status getStatus()
        {
            return status;
        }

        public PlayerStats getPlayerStats()
        {
            return playerStats;
        }
    }
}
