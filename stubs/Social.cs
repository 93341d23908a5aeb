// Stand-in for Unity's Social API and the sign-in service behind it (not rebuilt): one local user
// that signs in at once. UnityEngine.SocialPlatforms.GameCenter and UnityEngine.Advertisements are
// only imported by the scripts, so each holds one empty placeholder type.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Placeholder: nothing of Game Center is used.</summary>
    public class GameCenterPlatform { }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Placeholder: nothing of Unity Ads is used.</summary>
    public static class Advertisement { }
}

namespace UnityEngine
{
    public static class Social
    {
        sealed class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        /// <summary>The achievement ids reported, in order, failed reports included.</summary>
        public static readonly List<string> reported = new List<string>();

        /// <summary>Host control for the tests: while true, every report fails, as with no network.</summary>
        public static bool reportsFail;

        public static ILocalUser localUser { get; } = new LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported.Add(achievementID);
            callback(!reportsFail);
        }

        public static void ShowAchievementsUI() => Debug.Log("Achievements: " + string.Join(", ", reported));
    }
}
