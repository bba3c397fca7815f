/*
 * Shows a friend's profile picture in a gate dialog slot, with a checkmark that is shown or hidden
 * together with it.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Social;
using Belsavel.Core;

namespace Belsavel.Game.Gate
{
    public class GateDialogPictureView : MonoBehaviour
    {
        [SerializeField]
        private Image _image;
        [SerializeField]
        private string _defaultImage;
        [SerializeField]
        private GameObject _checkmarkObject;

        /// <summary>
        /// Stops any profile image download started by SetupWithThirdPartyId so it does not outlive
        /// this view.
        /// </summary>
        private void OnDestroy()
        {
            StopAllCoroutines();
        }

        public void SetVisible(bool isVisible)
        {
            gameObject.SetActive(isVisible);
            _checkmarkObject.SetActive(isVisible);
        }

        /// <summary>
        /// A null or empty id leaves the image unchanged. Otherwise it downloads the "large"
        /// picture into _image, passing _defaultImage along.
        /// </summary>
        public void SetupWithThirdPartyId(string thirdPartyId)
        {
            if (!string.IsNullOrEmpty(thirdPartyId))
            {
                StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(thirdPartyId, "large", _image, _defaultImage));
            }
        }
    }
}
