// Stands in for the Google Play Games plugin's PlayGamesPlatform (RankingManager calls Activate only).
// Activating prints one line; sign-in and leaderboards are the engine stand-in's Social.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static readonly PlayGamesPlatform _instance = new PlayGamesPlatform();

        private PlayGamesPlatform()
        {
        }

        public static PlayGamesPlatform Activate()
        {
            Debug.Log("Google Play Games: platform activated");
            return _instance;
        }
    }
}
