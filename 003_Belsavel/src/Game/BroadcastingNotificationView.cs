/*
 * Fills a broadcasting status popup from its delegate. The message goes into the label when a
 * label is assigned, and a positive delay makes the popup hide itself after that long.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;

using UnityEngine;

namespace Belsavel.Game {

    public class BroadcastingNotificationView : MonoBehaviour, IConfigurable<IBroadcastingNotificationViewDelegate>
    {
        [SerializeField]
        private  FontController _notificationLabel;

        public void Configure(IBroadcastingNotificationViewDelegate config)
        {
            // A delay of zero or less adds no timer, so the popup stays up until it is hidden some
            // other way.
            if (config.DismissDelay > 0.0f) {
                var dismiss = gameObject.GetOrAddComponent<DismissViewAfterDelay>();
                dismiss.DismissDelay      = config.DismissDelay;
            }

            if (_notificationLabel != null)
            {
                _notificationLabel.text = config.Message; 
            }
        }

    }

}
