/*
 * Animates one UI image from a start local position to a target local position, then reports
 * completion. Configure must run before the view is shown: it sets up the translation tween, the
 * duration, an optional sprite and the delay, and makes the object transparent through the
 * CanvasGroup. When ViewShowHideHelper signals that showing begins, a coroutine waits for the
 * delay, makes the object visible and plays the tween once. On completion, the stored callback
 * receives the configured index and the Popup is hidden.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI {
    /// <summary>
    /// Settings that Configure reads once. The index identifies this object to the completion
    /// callback.
    /// </summary>
    public class FlyingUIObjectConfig {
        public int      index;
        public Vector3  startPosition;
        public Vector3  targetPosition;
        public float    duration;
        public float    delay;
        public string   imageUrl;
        public Action<int> completionCallback;
    }

    [RequireComponent(typeof(Image))]
    [RequireComponent(typeof(Popup))]
    public class FlyingUIObject : MonoBehaviour, IConfigurable<FlyingUIObjectConfig>, IViewEventSubscriber, IViewShowBeginSubscriber {
        private TweenController             _tweenController;
        private TweenRectTranslationPoints  _tweenRectTranslationPoints;
        private CanvasGroup                 _canvasGroup;
        private Image                       _image;

        private Action<int>                 _completionCallback;
        private float                       _delay;
        private int                         _index;

        private void Awake() {
            _tweenController = this.GetOrAddComponent<TweenController>();
            _tweenRectTranslationPoints = this.GetOrAddComponent<TweenRectTranslationPoints>();
            _canvasGroup = this.GetOrAddComponent<CanvasGroup>();
            _image = GetComponent<Image>();
            // Subscribing here is what routes OnViewShowBegin to this object. OnDestroy finds the
            // helper again with GetComponent.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }
        
        private void OnDestroy() {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        public void Configure(FlyingUIObjectConfig config) {
            // Set start and target local positions
            transform.localPosition = config.startPosition;
            _tweenRectTranslationPoints.StartLocalPosition = config.startPosition;
            _tweenRectTranslationPoints.TargetLocalPosition = config.targetPosition;
            
            // Set duration
            _tweenController.DurationInSeconds = config.duration;

            // Set image to display
            if (!string.IsNullOrEmpty(config.imageUrl)) {
                _image.AsyncLoadSprite(config.imageUrl);
            }
        
            // Other parameters
            _index = config.index;
            _delay = config.delay;
            _completionCallback = config.completionCallback;

            // Make UI object transparent at the beginning
            _canvasGroup.alpha = 0f;
        }

        public void OnViewShowBegin(GameObject view) {
            StartCoroutine(PlayAfterDelay(_delay));
        }
        
        public IEnumerator PlayAfterDelay(float delay) {
            yield return new WaitForSeconds(delay);

            // Show UI object and start tween
            _canvasGroup.alpha = 1f;
            // The object stays invisible during the delay and only appears here, when the tween
            // starts.
            _tweenController.PlayOneShot(() => { OnAnimationComplete(); });
        }
    
        private void OnAnimationComplete() {
            // The callback is optional, and the popup is hidden whether or not one was set.
            if (_completionCallback != null) {
                _completionCallback(_index);
            }
            GetComponent<Popup>().Hide();
        }
    }
}
