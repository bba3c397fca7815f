/*
 * Fills the daily bonus dialog from the message and controller passed to Configure, and sends the
 * dialog's button press to that controller's CollectBonus. It also exposes the days container and
 * the bonus icon rect to other code.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.DailyBonus
{
    /// <summary>
    /// View for the consecutive login bonus dialog.
    /// </summary>
    public class DailyBonusNoticeView : MonoBehaviour, IConfigurable<DailyBonusNoticeViewConfig>
    {

        [SerializeField] Image _bonusIconImage;
        [SerializeField] FontController _bonusAmountText;

        public GameObject DaysContainer
        {
            get
            {
                return _daysContainer;
            }
        }
        [SerializeField] GameObject _daysContainer;

        DailyBonusNoticeViewController _controller;

        #region IConfigurable
        public void Configure(DailyBonusNoticeViewConfig config)
        {
            Belsavel.DisplayNotice.DailyBonusNoticeMessage message = config.message;

            _controller = config.controller;

            // A negative bonusAmount leaves the prefab's text as it is. Otherwise "n0" formats in
            // the current culture with group separators and no decimals, so 12500 becomes "12,500"
            // under en-US.
            if (message.bonusAmount >= 0 && _bonusAmountText != null)
            {
                _bonusAmountText.text = message.bonusAmount.ToString("n0");
            }
        }
        #endregion

        #region Interface
        public void ButtonPressed()
        {
            _controller.CollectBonus();
        }

        #endregion

        public RectTransform GetBonusIconRect()
        {
            // Null when no icon image is assigned in the prefab.
            return _bonusIconImage != null ? _bonusIconImage.rectTransform : null;
        }
    }
}
