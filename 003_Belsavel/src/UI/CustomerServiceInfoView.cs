/*
 * Forwards the close button to a controller that Configure supplies, so Configure must run before
 * OnClosePressed.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI
{
    public class CustomerServiceInfoView : MonoBehaviour, IConfigurable<CustomerServiceInfoViewConfig>
    {
        #region members
        CustomerServiceInfoViewController _controller;
        #endregion

        #region UI Methods
        public void OnClosePressed()
        {
            _controller.CloseDialog();
        }
        #endregion

        #region IConfigurable
        public void Configure(CustomerServiceInfoViewConfig config)
        {
            _controller = config.controller;
        }
        #endregion
    }
}
