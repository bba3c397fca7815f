/*
 * Shows a map frame for a league: a generic frame by default, or, when the league id matches an
 * index in _frameImages, that index's frame in place of the generic one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventLeaderboardMapItemView : MonoBehaviour, IConfigurable<int>
    {
        [SerializeField] private Image _frameImage;
        [SerializeField] private List<Image> _frameImages;

        /// <summary>
        /// The default of -1 matches no index, so the generic frame stays visible; a list left null
        /// in the inspector also leaves just the generic frame.
        /// </summary>
        public void Configure(int leagueId = -1)
        {
            _frameImage.gameObject.SetActive(true);

            if (_frameImages != null)
            {
                SetupLeagueFrame(leagueId);
            }
        }
            
        public void SetupLeagueFrame(int leagueId)
        {
            // Indexes in the list stand directly for league ids, and null entries are skipped. An
            // id outside the list's range hides every listed frame and keeps the generic frame
            // showing.
            for (int i = 0; i < _frameImages.Count; i++)
            {
                if (_frameImages[i] != null)
                {
                    if (i == leagueId)
                    {
                        _frameImage.gameObject.SetActive(false);
                        _frameImages[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        _frameImages[i].gameObject.SetActive(false);
                    }
                }
            }
        }

    }
}
