/*
 * Contracts for the animation shown when global event pieces are collected. The data source gives
 * the goal image name, the points and a multiplier, and the delegate is told when the animation
 * finishes; the config struct carries one of each, its data source field named dataSource rather
 * than viewDataSource.
 */
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.AssetConfig;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventPieceCollectingAnimationViewDataSource
    {
        string EventGoalImageName { get; }

        int Points { get; }

        int Multiplier { get; }
    }

    public interface IGlobalEventPieceCollectingAnimationViewDelegate
    {
        void OnAnimationFinished();
    }

    public struct GlobalEventPieceCollectingAnimationViewConfig
    {
        public IGlobalEventPieceCollectingAnimationViewDataSource dataSource;
        public IGlobalEventPieceCollectingAnimationViewDelegate viewDelegate;
    }
}
