/*
 * Tooltip shown during a tutorial. Configure sets its text, shows or hides every okay button, and
 * picks the large layout with an asynchronously loaded image when an image name is given, or the
 * small text-only layout otherwise. Once one second has passed since Awake, any touch reports the
 * dialog closed through TutorialAction.OnDialogClosed.
 */
using Belsavel.Core;
using Belsavel.InputHandling;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public class TutorialComponentTooltipView : MonoBehaviour, IConfigurable<TutorialComponentTooltipViewConfig>
    {
        [SerializeField]
        private Button[] okayButtons;

        [SerializeField]
        private FontController tooltipText;

        [SerializeField]
        private Image tooltipImage;

        [SerializeField]
        private GameObject tooltipSmall;

        [SerializeField]
        private GameObject tooltipLarge;

        private float _closeTime;

        public void Configure(TutorialComponentTooltipViewConfig config)
        {
            tooltipText.text = config.tooltipText;
            for (int i = 0; i < okayButtons.Length; i++)
            {
                okayButtons[i].gameObject.SetActive(config.buttonEnabled);
            }
            tooltipSmall.SetActive(false);
            tooltipLarge.SetActive(false);

            if (config.tooltipImageName != null)
            {
                // On a successful load the image is resized to the sprite's native rect size; on
                // failure it keeps its current size.
                tooltipImage.AsyncLoadSprite(config.tooltipImageName, success => {
                    if (success) 
                    {
                        var newSize = tooltipImage.sprite.rect.size;
                        tooltipImage.rectTransform.sizeDelta = newSize;
                    }
                }, true, true);
                tooltipLarge.SetActive(true);
            }
            else
            {
                tooltipSmall.SetActive(true);
            }
        }

        private void Awake() 
        {
            _closeTime = Time.time + 1.0f;
        }

        private void Update()
        {
            if (Time.time < _closeTime)
            {
                return;
            }

            // Any touch closes the tooltip, wherever it lands and whether or not the okay buttons
            // are visible.
            if (TouchInput.IsTouchDown)
            {
                TutorialAction.OnDialogClosed();
            }
        }
    }
}
