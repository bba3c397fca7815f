/*
 * Passive data for configuring one quest cell: the quest, its display values and a back-reference
 * to the collection-book controller; it has no behavior.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.StandardAssets.UI;
using UnityEngine;
using Belsavel.Quests;

namespace Belsavel.Game.UI
{
    public class QuestCellViewConfig
    {
        public CollectionBookController controller;
        public IQuest quest;
        public string questDescription;
        public int questLevelId;
        public int questWorldId;
        public int rewardQuantity;
        public string crossPromoIconURL;
        public bool shouldSlideOut;
    }
}
