/*
 * Contracts for the personal global event dialog: the data source gives the event goal image name
 * and time left, the delegate handles the info button, and the config struct pairs one of each for
 * the view.
 */
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Rewards;
using Belsavel.Game.Store.Configuration;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Active;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Game.AssetConfig;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventPersonalDialogViewDataSource
    {
        string EventGoalImageName { get; }
        long TimeLeft { get; }
    }

    public interface IGlobalEventPersonalDialogViewDelegate
    {
        void HandleInfoButtonPressed();
    }

    public struct GlobalEventPersonalDialogViewConfig
    {
        public IGlobalEventPersonalDialogViewDataSource viewDataSource;
        public IGlobalEventPersonalDialogViewDelegate viewDelegate;
    }
}
