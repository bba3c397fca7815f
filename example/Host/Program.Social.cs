using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Program
    {
        /// <summary>
        /// The Facebook test user (an id in stubs/Facebook/facebook.json) who signs in at the next connect.
        /// </summary>
        static void FacebookUser(string id)
        {
            Facebook.Unity.FB.SetTestUser(id);
            Console.WriteLine("[Host] Facebook signs in " + (id ?? "its first user") + " next");
        }

        static readonly Dictionary<UnityEngine.Object, string> LeaderboardRows = new Dictionary<UnityEngine.Object, string>();

        /// <summary>
        /// Prints a level leaderboard's rows (on the level start, win and lose dialogs) when they change.
        /// </summary>
        static void ReportLeaderboards()
        {
            foreach (var view in UnityEngine.Object.FindObjectsOfType<Belsavel.Levels.LevelsLeaderboardView>())
            {
                var rows = string.Join("; ", view.Rows);
                string last;
                if (rows.Length == 0 || LeaderboardRows.TryGetValue(view, out last) && last == rows) continue;
                LeaderboardRows[view] = rows;
                Console.WriteLine("[Host] leaderboard: " + rows);
            }
        }
    }
}
