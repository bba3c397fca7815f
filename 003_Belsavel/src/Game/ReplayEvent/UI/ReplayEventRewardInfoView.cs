/*
 * Reward-info panel for one league. Configure stores the league. When a controller is given, it
 * makes that controller the collection's data provider and element callback subscriber and reloads
 * the collection. The header medal and league name are set either way.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine.UI;
using Belsavel.ReplayEvent;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;
    
    public class ReplayEventRewardInfoView : MonoBehaviour, IConfigurable<ReplayEventRewardInfoViewConfig>
    {
        [SerializeField] Image _headerImage;
        [SerializeField] FontController _headerText;

        [SerializeField] CollectionView  _collectionView;
        [SerializeField] GridLayoutGroup _layoutGroup;

        ReplayEventRewardInfoViewController _controller;

        int _leagueId;

        /// <summary>
        /// The controller sizes every row from this grid's cell size.
        /// </summary>
        public GridLayoutGroup Layout { get { return _layoutGroup; } }

        public void Configure(ReplayEventRewardInfoViewConfig config)
        {
            _leagueId = config.leagueId;

            _controller = config.controller;
            // Without a controller, the collection is left unwired and not reloaded, but the
            // header is still set.
            if (_controller != null)
            {
                _collectionView.DataProvider = _controller;
                _collectionView.ElementCallbackSubscriber = _controller;

                _collectionView.ReloadData();
            }

            SetupHeader();
        }

        void SetupHeader()
        {
            string imagePath = ReplayEventUtils.GetMedalImageForLeague(_leagueId);

            if (!string.IsNullOrEmpty(imagePath))
            {
                _headerImage.AsyncLoadSprite(imagePath, null, true, true);
            }
            else
            {
                _headerImage.sprite = null;
            }

            // The key is built from the league id. For example, league 3 looks up
            // "REPLAYEVENT:LEAGUE_DISPLAY_NAME_FOR_3".
            _headerText.text = AppStrings.Instance.StringForKey(string.Format("REPLAYEVENT:LEAGUE_DISPLAY_NAME_FOR_{0}", _leagueId));
        }
    };
};
