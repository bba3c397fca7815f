/*
 * Shows a floating text prefab at a world-space point through the main view manager and supplies
 * the view's Text and Image. Present asks the manager to reuse or create the prefab at that point,
 * and the callback configures, reorders and shows it.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class WorldSpaceFloatingTextViewController : IFloatingTextViewController
    {
        FloatingTextView _view;
        string _prefabName;
        string _msg;
        string _image;
        Vector3 _worldPoint;

        public WorldSpaceFloatingTextViewController(string prefabName, Vector3 worldPoint, string msg, string image = null)
        {
            _prefabName = prefabName;
            _worldPoint = worldPoint;
            _msg = msg;
            _image = image;
        }

        public static void Present(WorldSpaceFloatingTextViewController controller)
        {
            controller.ShowView();
        }

        void ShowView()
        {
            ViewManagerExtensions.ReuseOrCreateAtWorldPoint<ReusableView>(ViewManagerRegistry.MainViewManager, _prefabName, _worldPoint, (reusableView) => {
                _view = reusableView.GetComponent<FloatingTextView>();
                _view.Configure(this);
                ViewManagerRegistry.MainViewManager.MoveToBottom(reusableView.gameObject);
                reusableView.Show();
            });
        }

        public void DismissFloatingText()
        {
            // _view is set only inside the show callback, so this must follow a Present whose
            // callback has run.
            _view.GetComponent<ReusableView>().Hide();
        }

        public string Text { get { return _msg; } }

        public string Image { get { return _image; } }
    }
}
