/*
 * Unity view for the pre-game login screen that passes its buttons and the Android back button to
 * a PreGameLoginScreenController. Its buttons stay hidden until the profile service is
 * initialised; then it either continues when Facebook is already connected or shows the buttons
 * and, if allowed, a login bonus. While a scene loads, it pushes a no-op onto the view
 * presentation manager and removes it on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Social;

namespace Belsavel.Game
{
    public class PreGameLoginScreenView : MonoBehaviour
    {
        [SerializeField] Button _playButton;
        [SerializeField] Button _fbButton;
        [SerializeField] GameObject _incentivizedView;
        [SerializeField] FontController _rewardText;
        PreGameLoginScreenController _controller;

        /// <summary>
        /// Created on first use with this view and its parent, which GoToGame later destroys or
        /// fades out.
        /// </summary>
        PreGameLoginScreenController _Controller {
            get {
                if (_controller == null) {
                    _controller = new PreGameLoginScreenController();
                    _controller.currentView = gameObject;
                    _controller.rootGameObject = transform.parent.gameObject;
                }
                return _controller;
            }
        }

        void OnLevelWasLoaded(int level) {
            //This is a hack, but needed to keep blocking view from going away while level is loading
            Singleton<ViewPresentationManager>.Instance.Push(new System.Action( NoOp ), ViewPresentation.Immediate, 0f);
        }

        void OnEnable() {
            // The back button acts like the play button while this view is enabled.
            AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += OnGoToGamePressed;
        }

        void OnDisable() {
            AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= OnGoToGamePressed;
        }

        // Use this for initialization
        void Start() {
            // The bonus view starts hidden and only CheckIfConnected can show it.
            _incentivizedView.SetActive(false);
            if (Belsavel.Social.FacebookHelper.soomlaInitialized) {
                CheckIfConnected();
            }
            else {
                // The buttons stay hidden until OnSoomlaProfileInitialized calls CheckIfConnected.
                _playButton.gameObject.SetActive(false);
                _fbButton.gameObject.SetActive(false);
                Soomla.Profile.ProfileEvents.OnSoomlaProfileInitialized += CheckIfConnected;
            }

            // A player with no level-1 progress continues at once, whatever the login state.
            if (_Controller.ShouldGoDirectlyIntoGame()) {
                _Controller.GoToGame(gameObject);
            }
        }


        void OnDestroy() {
            // Removes the no-op that OnLevelWasLoaded pushed and drops the profile event handler,
            // which may have been added in Start.
            Singleton<ViewPresentationManager>.Instance.Remove(new System.Action( NoOp ));
            Soomla.Profile.ProfileEvents.OnSoomlaProfileInitialized -= CheckIfConnected;
        }

        void NoOp() {}

        void CheckIfConnected() {
            // An already connected player skips the buttons.
            if (Belsavel.Social.FacebookHelper.Instance.IsConnected) {
                _Controller.GoToGame(gameObject);
            }
            else {
                _playButton.gameObject.SetActive(true);
                _fbButton.gameObject.SetActive(true);
                int loginFavor = AppConstants.Instance.FacebookInitialLoginBonusFavor();
                // The bonus is shown only when the helper allows it and the configured favor is
                // above 0, for example "+5".
                if (AppFacebookHelper.Instance.ShouldAwardLoginIncentive() && loginFavor > 0) {
                    _incentivizedView.SetActive(true);
                    _rewardText.text = string.Format("+{0}", loginFavor);
                }            
            }
        }

        public void OnFBConnectButtonPressed() {
            _Controller.ConnectToFacebook(gameObject);
        }

        public void OnGoToGamePressed() {
            _Controller.GoToGame(gameObject);
        }
    }
}
