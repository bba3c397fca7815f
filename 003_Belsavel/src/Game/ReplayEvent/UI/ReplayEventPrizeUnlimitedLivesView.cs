/*
 * Body view of the unlimited-lives prize dialog. Configure formats the config's duration into the
 * body string. The main button is passed on to the controller that the config carries.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;

    public class ReplayEventPrizeUnlimitedLivesView : MonoBehaviour, IConfigurable<ReplayEventPrizeUnlimitedLivesViewConfig>
    {
        ReplayEventPrizeUnlimitedLivesViewConfig _config;
        [SerializeField] FontController _bodyText;

        public void Configure(ReplayEventPrizeUnlimitedLivesViewConfig config)
        {
            _config = config;
            // duration is the reward count that the prizes dialog treats as seconds.
            // FormatLongTimeString turns it into readable text.
            string formattedTime = TimeUtils.FormatLongTimeString(_config.duration);
            _bodyText.text = string.Format(AppStrings.Instance.StringForKey("REPLAYEVENT:PRIZES:UNLIMITED_LIVES:BODY"), formattedTime);
        }

        /// <summary>
        /// Needs Configure to have run first. The controller's constructor is what puts itself into
        /// config.controller.
        /// </summary>
        public void OnMainButtonPressed()
        {
            _config.controller.OnMainButtonPressed();
        }
    };
};
