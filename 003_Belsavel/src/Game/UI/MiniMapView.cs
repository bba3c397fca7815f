/*
 * A Unity view for the mini map. Configure stores the controller and hides the Facebook connect
 * prompt when already connected. Start makes that controller the table's data source. The connect
 * button starts a login and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
    public class MiniMapView : MonoBehaviour, Belsavel.Core.IConfigurable<MiniMapViewController>
    {
        [SerializeField]
        private GameObject _facebookConnectHolder;
        [SerializeField]
        private VerticalTableView _tableView;

        private MiniMapViewController _controller;

        private void Start()
        {
            // This reads the controller saved by Configure, so Configure has to run before Start
            // or the data source is left null.
            _tableView.DataSource = _controller;
        }

        public void Configure(MiniMapViewController inputController)
        {
            _controller = inputController;
            if (Singleton<FacebookHelper>.Instance.IsConnected)
            {
                _facebookConnectHolder.SetActive(false);
            }
        }
        
        public void FacebookConnectButtonPressed()
        {
            AppFacebookHelper.Instance.Login(null);
            _controller.CloseDialog();
        }
    }
}
