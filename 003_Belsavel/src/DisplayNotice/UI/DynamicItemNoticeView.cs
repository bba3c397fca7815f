/*
 * Fills the dynamic item notice dialog from the message in its config and sends the button press
 * to the controller's PerformNoticeAction.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine.UI;

namespace Belsavel.DisplayNotice.UI
{
    public class DynamicItemNoticeView : MonoBehaviour, IConfigurable<DynamicItemNoticeViewConfig>
    {
        [SerializeField]
        FontController headerText;

        [SerializeField]
        FontController bodyText;

        [SerializeField]
        FontController buttonText;

        [SerializeField]
        Image headerImage;

        [SerializeField]
        Image backgroundImage;

        DynamicItemNoticeViewController _controller;

        #region IConfigurable
        public void Configure(DynamicItemNoticeViewConfig config)
        {
            DynamicItemNoticeMessage message = config.message;

            _controller = config.controller;

            // Each element changes only when the message value is non-empty and the reference is
            // assigned, so the prefab's defaults show otherwise.
            if (!string.IsNullOrEmpty(message.headerText) && headerText != null)
            {
                headerText.text = message.headerText;
            }

            if (!string.IsNullOrEmpty(message.bodyText) && bodyText != null)
            {
                bodyText.text = message.bodyText;
            }

            if (!string.IsNullOrEmpty(message.mainActionText) && buttonText != null)
            {
                buttonText.text = message.mainActionText;
            }

            if (!string.IsNullOrEmpty(message.sideImageUrl) && headerImage != null)
            {
                headerImage.AsyncLoadSpriteFromURL(message.sideImageUrl);
            }

            if (!string.IsNullOrEmpty(message.backgroundImageUrl) && backgroundImage != null)
            {
                // A value that passes CheckValidURL is fetched by URL. Any other value goes to
                // AsyncLoadSprite as given.
                if (message.backgroundImageUrl.CheckValidURL())
                {
                    backgroundImage.AsyncLoadSpriteFromURL(message.backgroundImageUrl);
                }
                else 
                {
                    backgroundImage.AsyncLoadSprite(message.backgroundImageUrl);
                }
            }
        }
        #endregion

        #region Interface
        public void ButtonPressed()
        {
            _controller.PerformNoticeAction();
        }
        #endregion
    }
}
