// Game server stand-in: the worlds' part of the player's state (which levels the player may open).
using System;
using System.Collections;
using System.Linq;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// As the client's UnlockLevels does: an empty progress entry (the game opens a level only with one) for each
        /// level without parents or with a won parent, unless a gate not passed yet stands at it.
        /// </summary>
        public void UnlockLevels()
        {
            var levels = Dictionary(Model0("LevelDatas"), null);
            var progress = Dictionary(PuzzleUserInfo, "levelProgress");
            if (levels == null || progress == null) return;
            foreach (DictionaryEntry level in levels)
            {
                int id = Convert.ToInt32(level.Key);
                var parents = (MessageBuilder.GetMember(MessageBuilder.GetMember(level.Value, "levelData"), "parentIds") as IEnumerable ?? new object[0]).Cast<object>().Select(Convert.ToInt32).ToArray();
                if (!progress.Contains(id) && !IsGated(id) && (parents.Length == 0 || parents.Any(p => Stars(p) > 0)))
                {
                    SetLevelProgress(id, 0, 0);
                }
            }
        }
    }
}
