using UnityEngine;

namespace Belsavel.Core.SocialSignOn
{
    // Remembers on this device which content the player has seen.
    public static class SeenFlagManager
    {
        // saveNow writes PlayerPrefs at once; otherwise they are written with the next save.
        public static void MarkSeen(string id, SeenFlagType type, bool saveNow)
        {
            PlayerPrefs.SetInt(Key(id, type), 1);
            if (saveNow)
            {
                PlayerPrefs.Save();
            }
        }

        private static string Key(string id, SeenFlagType type)
        {
            return "SeenFlag." + type + "." + id;
        }
    }
}
