/*
 * Passive data for the quest intro view: its title, description and image URL text plus its
 * controller.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.StandardAssets.UI;
using UnityEngine;
using System;
using Belsavel.Quests;

namespace Belsavel.Game.UI
{
    public class QuestIntroViewConfig
    {
        public String title;
        public String description;
        public String imageURL;
        public QuestIntroViewController controller;
    }
}
