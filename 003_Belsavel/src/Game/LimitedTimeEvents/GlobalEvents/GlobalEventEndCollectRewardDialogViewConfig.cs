/*
 * Config for the end-of-event reward collection dialog: header and body text, the list of rewards,
 * the image name for the event end, and the dialog's controller.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public struct GlobalEventEndCollectRewardDialogViewConfig
    {
        public string headerText;
        public string bodyText;
        public List<AppItemReward> rewards;
        public GlobalEventEndCollectRewardDialogViewController controller;
        public string eventEndImageName;
    }
}
