// Game server stand-in: the levels: the tutorial a level carries until the player has completed it, and the order LevelDatas is written in.
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Game;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// The tutorials the player has completed (PuzzleUserInfoMessage.tutorialsCompleted).
        /// </summary>
        public List<int> CompletedTutorials
        {
            get
            {
                var completed = (List<int>) MessageBuilder.GetMember(PuzzleUserInfo, "tutorialsCompleted");
                if (completed == null)
                {
                    completed = new List<int>();
                    MessageBuilder.SetMember(PuzzleUserInfo, "tutorialsCompleted", completed);
                }
                return completed;
            }
        }

        private void CompleteTutorial(int tutorialId)
        {
            if (!CompletedTutorials.Contains(tutorialId))
            {
                CompletedTutorials.Add(tutorialId);
            }
        }

        /// <summary>
        /// protobuf-net 2.4.4 numbers the dynamic types of LevelDatas as it writes them, a level's type before the preset tiles'
        /// (AppTileMessage) inside it, but reads a type's number only once its object is read, the tiles' first: with a preset
        /// level written first the numbers cross ("a key mismatch occurred") and the client loses all of LevelDatas. The levels
        /// without preset tiles are written first (in their order), so the level type has its number before any tile's.
        /// </summary>
        private static void WritePresetLevelsLast(object levelDatas)
        {
            var levels = ((Belsavel.Levels.LevelDataDictionaryMessage) levelDatas).data;
            var ordered = levels.OrderBy(l => l.Value is AppLevelDataMessage level && level.appLevel != null
                && level.appLevel.slots.Any(s => s.tileSlot.tile != null)).ToArray();
            levels.Clear();
            foreach (var level in ordered) levels.Add(level.Key, level.Value);
        }

        /// <summary>
        /// Each level named in "LevelTutorials" carries its tutorial from "Tutorials" while the player has not completed it.
        /// </summary>
        private void LinkTutorials(object levelDatas)
        {
            var links = Model0("LevelTutorials") as IDictionary<string, string>;
            var levels = Dictionary(levelDatas, null);
            var tutorials = Dictionary(Model0("Tutorials"), null);
            if (links == null || levels == null || tutorials == null) return;
            foreach (var link in links)
            {
                int level = int.Parse(link.Key), tutorial = int.Parse(link.Value);
                if (levels.Contains(level) && tutorials.Contains(tutorial))
                {
                    MessageBuilder.SetMember(levels[level], "tutorial", CompletedTutorials.Contains(tutorial) ? null : tutorials[tutorial]);
                }
            }
        }
    }
}
