/*
 * Creates a number of FlyingUIObject popups through the main view manager, all flying between the
 * same two world positions. One optional callback fires when the object with the last index
 * completes. With the Transform constructor, positions are read once at construction, so later
 * movement of those transforms is ignored. Present is a static shortcut for ShowView.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI {
    // View controller that creates a given amount of FlyingUIObject views
    public class FlyingUIObjectViewController {
        private string  _prefabName;
        private string  _imageUrl;
        private int     _count;
        private Vector3 _startWorldPosition;
        private Vector3 _targetWorldPosition;
        private float   _duration;
        private float   _delay;
        private Action  _completionCallback;

        public FlyingUIObjectViewController(string prefabName, string imageUrl,
                                            Vector3 startWorldPosition,  Vector3 targetWorldPosition,
                                            float duration, int count = 1, float delay = 0f,
                                            Action completionCallback = null) {
            _prefabName = prefabName;
            _imageUrl = imageUrl;
            _startWorldPosition = startWorldPosition;
            _targetWorldPosition = targetWorldPosition;
            _duration = duration;
            _count = count;
            _delay = delay;
            _completionCallback = completionCallback;
        }

        public FlyingUIObjectViewController(string prefabName, string imageUrl,
                                            Transform startTransform,  Transform targetTransform,
                                            float duration, int count = 1, float delay = 0f,
                                            Action completionCallback = null) {
            _prefabName = prefabName;
            _imageUrl = imageUrl;
            _startWorldPosition = startTransform.position;
            _targetWorldPosition = targetTransform.position;
            _duration = duration;
            _count = count;
            _delay = delay;
            _completionCallback = completionCallback;
        }

        public static void Present(FlyingUIObjectViewController controller) {
            controller.ShowView();
        }
        
        public void ShowView() {
            for (int i = 0; i < _count; ++ i) {
                // The loop variable is copied so that each creation callback keeps its own index,
                // even if Create invokes it after the loop has moved on.
                int ii = i;
                ViewManagerRegistry.MainViewManager.Create<Popup>(_prefabName, (popup) => {
                    FlyingUIObject flyingUIObject = popup.GetRequiredComponent<FlyingUIObject>();
                    
                    // We want a to calculate the position of the object while ignoring its scale,
                    // but this view is parented into a Canvas that can be scalable.
                    Vector3 localStartPosition, localTargetPosition, oldLocalScale;
                    // The original scale is saved so it can be restored once both points are
                    // converted. The converted points become the local positions passed to
                    // Configure.
                    oldLocalScale = flyingUIObject.transform.localScale;
                    flyingUIObject.transform.localScale = Vector3.one;
                    localStartPosition = flyingUIObject.transform.InverseTransformPoint(_startWorldPosition);
                    localTargetPosition = flyingUIObject.transform.InverseTransformPoint(_targetWorldPosition);
                    flyingUIObject.transform.localScale = oldLocalScale;
                    
                    // With several objects, the delay staggers them: a count of 3 and a delay of
                    // 0.2 give delays of 0, 0.2 and 0.4 seconds. A single object waits the full
                    // delay.
                    flyingUIObject.Configure(new FlyingUIObjectConfig() {
                        startPosition = localStartPosition,
                        targetPosition = localTargetPosition,
                        duration = _duration,
                        delay = _count == 1 ? _delay : _delay * ii,
                        imageUrl = _imageUrl,
                        completionCallback = OnAnimationComplete,
                        index = ii
                    });
                    // Show is called after Configure, so OnViewShowBegin sees the delay and
                    // positions that were just set.
                    popup.Show();
                });
            }
        }
    
        private void OnAnimationComplete(int index) {
            // Only the object whose index equals count minus one fires the caller's callback, so
            // it runs once per ShowView. With a count of 0, no object is created and the callback
            // never runs.
            if (_completionCallback != null && index == _count - 1) {
                _completionCallback();
            }
        }
    }
}
