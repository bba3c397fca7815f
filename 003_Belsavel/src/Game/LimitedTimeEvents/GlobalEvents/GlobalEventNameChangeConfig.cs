/*
 * Config for the global event name change view: its controller and the text shown in the dialog.
 */
using Belsavel.Core.ChangeEvents.UserData;
using Belsavel.DisplayNotice;
using Belsavel.Game.Prefabs;
using Belsavel.Game.Store.Configuration;
using Belsavel.LimitedTimeEvents.GlobalEvents.Active;
using Belsavel.LimitedTimeEvents.GlobalEvents.Configuration;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Controls;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public struct GlobalEventNameChangeConfig
    {
        public GlobalEventNameChangeViewController controller;
        public string dialogString;
    }
}
