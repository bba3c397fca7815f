/*
 * Contracts for the prize progress view of a global event. The data source gives last-seen and
 * total points, the list of prize progress thresholds, the toggle prefab name for each index and
 * the rewards for each chest number; the delegate is told when a progress value is reached and
 * when the prize animation finishes. The config struct pairs one data source with one delegate.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Reward;
using Belsavel.Game.Rewards;
using Belsavel.Game.Store.Configuration;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Active;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.Achievements;
using Belsavel.Game.AssetConfig;
using Belsavel.LimitedTimeEvents.Prefabs;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventPrizeProgressViewDataSource
    {
        long LastSeenPoints { get; }
        long TotalPoints{ get; }

        string PrizeProgressTogglePrefabNameForIndex(int index);

        List<int> PrizeProgressThresholds { get; }
        List<AppItemReward> RewardsForChestNumber(int chest);
    }

    public interface IGlobalEventPrizeProgressViewDelegate
    {
        void OnPrizeAnimationFinished();
        void OnPrizeProgressReached(int progress);
    }

    public struct GlobalEventPrizeProgressViewConfig
    {
        public IGlobalEventPrizeProgressViewDataSource viewDataSource;
        public IGlobalEventPrizeProgressViewDelegate viewDelegate;
    }
}
