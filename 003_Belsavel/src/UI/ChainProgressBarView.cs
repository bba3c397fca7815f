/*
 * Draws a row of progress bubbles and a slider for chain quest progress by cloning three hidden
 * template images. Configure destroys the clones from the previous call before building new ones,
 * so calling it again does not stack rows.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Belsavel.Core;
  
namespace Belsavel.UI
{
    public class ChainProgressBarViewConfig
    {
        public int progress;
        public int progressGoal;
    }

    public class ChainProgressBarView : MonoBehaviour, IConfigurable<ChainProgressBarViewConfig>
    {
        #region members
        [SerializeField]
        private Slider _chainQuestProgressBar;
        [SerializeField] private Image _chainQuestProgressBubbleFillFirstImage;
        [SerializeField]private Image _chainQuestProgressBubbleEmptyLastImage;
        [SerializeField]private Image _chainQuestProgressBubbleCurrentImage;
        [SerializeField] private GameObject _chainQuestProgressBarView;

        private List<GameObject> _bubbleImages = new List<GameObject>();
        #endregion

        #region GameLogic
        #region IConfigurable implementation
        public void Configure(ChainProgressBarViewConfig config)
        {
            ResetBubbleImageList();
            SetupChainProgressBar(config.progress, config.progressGoal);
        }
        #endregion

        public void SetupChainProgressBar(int progress, int progressGoal)
        {
            // The maximum is goal minus one because the bubbles are indexed from 0, so the slider
            // is full when progress reaches the last bubble's index.
            _chainQuestProgressBar.maxValue = (progressGoal - 1);
            _chainQuestProgressBar.value = progress;

            // This is the horizontal span between the first and last template positions, not the
            // width of one image.
            var bubbleImageWidth = (_chainQuestProgressBubbleEmptyLastImage.transform.localPosition.x - _chainQuestProgressBubbleFillFirstImage.transform.localPosition.x);
            // For example, with templates at x 0 and 300 and a goal of 4, the spacing is 100 and
            // the bubbles sit at 0, 100, 200 and 300. A goal of 1 gives a spacing of 0, which also
            // avoids dividing by zero.
            var intervalDistance = progressGoal > 1 ? bubbleImageWidth / (progressGoal-1) : 0f;
            for (int i = 0; i < progressGoal; i++)
            {
                GameObject tempBubbleImage;
                // With a progress of 2, bubbles 0 and 1 are filled, bubble 2 is current and the
                // rest are empty.
                if (i < progress)
                {
                     tempBubbleImage = (GameObject)Instantiate(_chainQuestProgressBubbleFillFirstImage.gameObject);
                }
                else if(i == progress)
                {
                     tempBubbleImage = (GameObject)Instantiate(_chainQuestProgressBubbleCurrentImage.gameObject);
                }
                else
                {
                     tempBubbleImage = (GameObject)Instantiate(_chainQuestProgressBubbleEmptyLastImage.gameObject);
                }

                tempBubbleImage.transform.SetParent(_chainQuestProgressBarView.transform, false);
                tempBubbleImage.transform.localPosition = _chainQuestProgressBubbleFillFirstImage.transform.localPosition + new Vector3(intervalDistance * i, 0, 0);
                // Clones are activated explicitly because the templates are hidden below, so
                // clones made on later calls would start inactive.
                tempBubbleImage.SetActive(true);
                _bubbleImages.Add(tempBubbleImage);
            }

            // The templates stay as layout anchors and sources for cloning, but are hidden so that
            // only the clones show.
            _chainQuestProgressBubbleFillFirstImage.gameObject.SetActive(false);
            _chainQuestProgressBubbleEmptyLastImage.gameObject.SetActive(false);
            _chainQuestProgressBubbleCurrentImage.gameObject.SetActive(false);
        }

        private void ResetBubbleImageList()
        {
            for (int i = 0; i < _bubbleImages.Count; i++)
            {
                UnityEngine.Object.Destroy(_bubbleImages[i]);
            }

            _bubbleImages.Clear();
        }
        #endregion
    }
}
