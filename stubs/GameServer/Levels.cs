// Game server stand-in: the levels' tutorials: the tutorial a level carries until the player has completed it.
using System;
using System.Collections.Generic;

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
