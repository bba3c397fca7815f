/*
 * Shows a floating text prefab placed at a RectTransform position through the main view manager,
 * and serves as the view's data source for Text and Image. Present starts the show, and
 * DismissFloatingText hides it.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class UISpaceFloatingTextViewController : IFloatingTextViewController
    {
        FloatingTextView _view;
        string _prefabName;
        string _msg;
        string _image;
        Vector3 _rectPoint;

        public UISpaceFloatingTextViewController(string prefabName, Vector3 rectPoint, string msg, string image = null)
        {
            _prefabName = prefabName;
            _rectPoint = rectPoint;
            _msg = msg;
            _image = image;
        }

        public static void Present(UISpaceFloatingTextViewController controller)
        {
            controller.ShowView();
        }

        void ShowView()
        {
            ViewManagerExtensions.ReuseOrCreate<ReusableView>(ViewManagerRegistry.MainViewManager, _prefabName, (reusableView) => {
                _view = reusableView.GetComponent<FloatingTextView>();
                _view.Configure(this);
                ((_view.transform as RectTransform)).position = _rectPoint;
                ViewManagerRegistry.MainViewManager.MoveToBottom(reusableView.gameObject);
                reusableView.Show();
            });
        }

        public void DismissFloatingText()
        {
            // Works only after the show callback has set _view.
            _view.GetComponent<ReusableView>().Hide();
        }

        public string Text { get { return _msg; } }

        public string Image { get { return _image; } }
    }
}
