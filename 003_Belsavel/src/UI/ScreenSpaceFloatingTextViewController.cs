/*
 * Shows a floating text prefab at a screen point through the main view manager, and acts as that
 * view's data source for Text and Image. Present starts the show, and DismissFloatingText hides
 * the view that the show callback found.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class ScreenSpaceFloatingTextViewController : IFloatingTextViewController
    {
        FloatingTextView _view;
        string _prefabName;
        string _msg;
        string _image;
        Vector3 _screenPoint;

        public ScreenSpaceFloatingTextViewController(string prefabName, Vector3 screenPoint, string msg, string image = null)
        {
            _prefabName = prefabName;
            _screenPoint = screenPoint;
            _msg = msg;
            _image = image;
        }

        public static void Present(ScreenSpaceFloatingTextViewController controller)
        {
            controller.ShowView();
        }

        void ShowView()
        {
            // The callback reuses or creates the prefab, configures its FloatingTextView with this
            // controller, moves it to the bottom of the manager and shows it.
            ViewManagerExtensions.ReuseOrCreateAtScreenPoint<ReusableView>(ViewManagerRegistry.MainViewManager, _prefabName, _screenPoint, (reusableView) => {
                _view = reusableView.GetComponent<FloatingTextView>();
                _view.Configure(this);
                ViewManagerRegistry.MainViewManager.MoveToBottom(reusableView.gameObject);
                reusableView.Show();
            });
        }

        public void DismissFloatingText()
        {
            _view.GetComponent<ReusableView>().Hide();
        }

        public string Text { get { return _msg; } }

        public string Image { get { return _image; } }
    }
}
