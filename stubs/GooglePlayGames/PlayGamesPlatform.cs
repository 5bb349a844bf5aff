// Stand-in for Google Play Games (a sign-in and leaderboard service that can't be had here): a local
// player signs in at once, and each leaderboard keeps its best score for the run.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public ILocalUser localUser { get; } = new PlayGamesLocalUser();

        /// <summary>Makes a new platform the one behind Social.</summary>
        public static void Activate()
        {
            Social.Active = new PlayGamesPlatform();
        }

        /// <summary>Calls back whether the score was taken: only a signed-in player's best is.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool taken = localUser.authenticated && (!best.TryGetValue(board, out long old) || score > old);
            if (taken)
            {
                best[board] = score;
            }
            callback(taken);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine(best.Count == 0 ? "leaderboard: no scores" : "leaderboard:");
            foreach (var entry in best)
            {
                Console.WriteLine($"  {entry.Key}: {entry.Value}");
            }
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}
