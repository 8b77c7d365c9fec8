// Stand-in of the Google Play Games plug-in's platform (not the plug-in's code): no service is reached.
// One local player signs in, the best score per leaderboard is kept in memory, and the leaderboard
// screen is written to standard output.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public static bool DebugLogEnabled { get; set; }

        /// <summary>
        /// Only a test sets this: sign-ins fail while it is true.
        /// </summary>
        public bool RefuseSignIn { get; set; }

        public bool authenticated { get; private set; }

        public ILocalUser localUser
        {
            get { return this; }
        }

        /// <summary>
        /// Makes the platform Social.Active; the one already active stays, with its player.
        /// </summary>
        public static void Activate()
        {
            Social.Active = Social.Active as PlayGamesPlatform ?? new PlayGamesPlatform();
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = !RefuseSignIn;
            Log(authenticated ? "signed in" : "sign-in failed");
            callback(authenticated);
        }

        public void SignOut()
        {
            authenticated = false;
            Log("signed out");
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                best[board] = best.TryGetValue(board, out long old) ? Math.Max(old, score) : score;
            }
            callback(authenticated);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("[Play Games] leaderboards: " + best.Count);
            foreach (string board in best.Keys)
            {
                ShowLeaderboardUI(board);
            }
        }

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine("[Play Games] leaderboard " + board + ", best score: "
                + (best.TryGetValue(board, out long score) ? score.ToString() : "none"));
        }

        static void Log(string message)
        {
            if (DebugLogEnabled)
            {
                Debug.Log("[Play Games] " + message);
            }
        }
    }
}
