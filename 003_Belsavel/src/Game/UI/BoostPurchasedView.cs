/*
 * Fills the purchase confirmation with the boost icon, loaded asynchronously by its icon name. It
 * shows the amount bought with a plus sign, so a quantity of 3 reads +3.
 */
using Belsavel.Items;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI {

    public class BoostPurchasedView : MonoBehaviour {

        [SerializeField]
        private Image _boostImage;

        [SerializeField]
        private FontController _boostAmount;


        public void Configure(IBoost boost, BoostSalePackage package) {
            _boostImage.AsyncLoadSprite(boost.BoostIconName());

            _boostAmount.text = string.Format("+{0}", package.Quantity);
        }

    }
}
