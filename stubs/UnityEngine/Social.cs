// Stand-in for the Unity engine's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms) behind
// Google Play Games: sign-in succeeds; a reported score is kept as the best score of its leaderboard; showing
// the leaderboards prints them. Each call prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private sealed class LocalUser : ILocalUser
        {
            private bool _authenticated;

            public bool authenticated
            {
                get { return _authenticated; }
            }

            public void Authenticate(Action<bool> callback)
            {
                _authenticated = true;
                Console.WriteLine("Social: signed in");
                if (callback != null) {
                    callback(true);
                }
            }
        }

        private static readonly LocalUser s_localUser = new LocalUser();

        // the best score reported to each leaderboard, by leaderboard id
        public static readonly Dictionary<string, long> ReportedScores = new Dictionary<string, long>();

        public static ILocalUser localUser
        {
            get { return s_localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (board == null) {
                // a character with no leaderboard of its own: the service answers that it failed
                Console.WriteLine("Social: score " + score + " not reported: no leaderboard id");
                if (callback != null) {
                    callback(false);
                }
                return;
            }
            long best;
            if (!ReportedScores.TryGetValue(board, out best) || score > best) {
                best = score;
                ReportedScores[board] = score;
            }
            Console.WriteLine("Social: score " + score + " reported to " + board + " (best " + best + ")");
            if (callback != null) {
                callback(true);
            }
        }

        public static void ShowLeaderboardUI()
        {
            if (ReportedScores.Count == 0) {
                Console.WriteLine("Social: leaderboards: no scores yet");
                return;
            }
            Console.WriteLine("Social: leaderboards: " + string.Join(", ",
                ReportedScores.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + " " + kv.Value)));
        }
    }
}
