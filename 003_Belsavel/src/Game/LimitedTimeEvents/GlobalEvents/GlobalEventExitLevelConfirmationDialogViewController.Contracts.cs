/*
 * Contracts for the dialog that confirms leaving a level during a global event. The data source
 * tells the view whether to show an upsell, the extra-moves cost, the goal image name, the amount
 * collected and the current do-not-show setting; the delegate takes continue, exit and cancel
 * presses and the new value of the do-not-show toggle. The config struct pairs one of each.
 */
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Platform;
using Belsavel.Game.Prefabs;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.AssetConfig;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventExitLevelConfirmationDialogViewDataSource
    {
        bool ShouldShowUpsell { get; }
        int ExtraMovesCost { get; }
        string EventGoalImageName { get; }
        int AmountCollected { get; }
        bool ShouldNotShowExitConfirmationDialog { get;  }
    }

    public interface IGlobalEventExitLevelConfirmationDialogViewDelegate
    {
        void HandleContinueGameButtonPressed();
        void HandleExitGameButtonPressed();
        void HandleCancelButtonPressed();
        void HandleDoNotShowTogglePressed(bool shouldNotShowExitConfirmationDialog);
    }

    public struct GlobalEventExitLevelConfirmationDialogViewConfig
    {
        public IGlobalEventExitLevelConfirmationDialogViewDataSource viewDataSource;
        public IGlobalEventExitLevelConfirmationDialogViewDelegate viewDelegate;
    }
}
