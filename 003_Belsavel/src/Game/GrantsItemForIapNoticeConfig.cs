/*
 * Settings for the GrantsItemForIap notice view: its controller, header and body text, the item to
 * display, and a flag to show both energy and boost.
 */
using Belsavel.DisplayNotice;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Items;
using Belsavel.Game.Store.Configuration;
using Belsavel.Core;
namespace Belsavel.Game
{
    public struct GrantsItemForIapNoticeConfig
    {
        public GrantsItemForIapNoticeViewController controller;
        public string headerText;
        public string bodyText;
        public IAppItem displayItem;
        public bool showBothEnergyAndBoost;
    }
}
