/*
 * Shows a floating text view that stays pinned to a world-space transform. The constructor stores
 * the prefab name, target, message and optional image, and Present calls ShowView. ShowView asks
 * the main view manager to reuse or create the prefab at the target's current position. Its
 * callback passes this controller to the FloatingTextView, which can then read Text and Image. It
 * also attaches a FollowTransformUIObject that tracks the target, then shows the view.
 * DismissFloatingText hides the view, and OnViewDismiss removes the follow component from it.
 */
using Belsavel.Core;
using UnityEngine;
using S8Utils;
namespace Belsavel.UI
{
    public class FollowFloatingTextViewController : IFloatingTextViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        FloatingTextView _view;

        string _prefabName;
        Transform _targetTransform;
        string _msg;
        string _image;

        public FollowFloatingTextViewController(string prefabName, Transform targetTransform, string msg, string image = null)
        {
            _prefabName = prefabName;
            _targetTransform = targetTransform;
            _msg = msg;
            _image = image;
        }

        public static void Present(FollowFloatingTextViewController controller)
        {
            controller.ShowView();
        }

        void ShowView()
        {
            // Get view from view manager
            ViewManagerRegistry.MainViewManager.ReuseOrCreateAtWorldPoint(
                prefabName: _prefabName,
                worldPoint: _targetTransform.position,
            (ReusableView reusableView) =>
            {
                // _view is assigned only here, so DismissFloatingText and OnViewDismiss need this
                // callback to have run first.
                _view = reusableView.GetComponent<FloatingTextView>();
                _view.Configure(this);

                ViewManagerRegistry.MainViewManager.MoveToBottom(reusableView.gameObject);

                // GetOrAddComponent keeps a single follow component on a reused view that still
                // carries one.
                FollowTransformUIObject FollowAnchor = reusableView.gameObject.GetOrAddComponent<FollowTransformUIObject>();
                FollowAnchor.TargetTransform = _targetTransform;

                reusableView.Show();
            });
        }

        public void OnViewDismiss(GameObject view)
        {
            _view.gameObject.RemoveComponent<FollowTransformUIObject>();
        }

        public void DismissFloatingText()
        {
            _view.GetComponent<ReusableView>().Hide();
        }

        public string Text { get { return _msg; } }
        public string Image { get { return _image; } }
    }
}
