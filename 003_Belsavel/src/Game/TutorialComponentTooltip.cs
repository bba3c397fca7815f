/*
 * Shows a "TutorialTooltip" popup with the message text and positions it from coordinates carried
 * in the message. Its okay button is visible only for the show-tooltip and unlock-star-gate
 * actions. Setup subscribes to view initialization to keep the tooltip above the spotlight, and to
 * orientation changes to reposition it. The popup arrives through a callback, so if CleanUp runs
 * first it sets a flag that makes the callback hide the new popup at once. Hiding the popup ends
 * in OnViewHideEnd, which reports the closed dialog to TutorialAction.
 */
namespace Belsavel.Game
{
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
    using Belsavel.Game.UI;
    using Belsavel.UI;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class TutorialComponentTooltip : ITutorialComponent, IViewEventSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
    {
        private TutorialComponentTooltipMessage _message;
        private bool _buttonEnabled;
        /// <summary>
        /// Set when CleanUp runs before the popup has been created.
        /// </summary>
        private bool _shouldDestroy;
        public FontController body;
        public Popup dialog;
        public Button okayButton;
        public string prefabName;
        private bool _inGame;

        public void CleanUp()
        {
            if (this.dialog == null)
            {
                this._shouldDestroy = true;
            }
            else
            {
                this.dialog.Hide();
                this.dialog = null;
            }
            // The orientation manager may no longer exist at cleanup, so it is checked before
            // unsubscribing.
            if (Singleton<DeviceOrientationEventManager>.Instance != null)
            {
                Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged -= new Action(this.OnDeviceOrientationChanged);
            }
            // Recomputed here, so the event that is unsubscribed follows the game state at cleanup
            // time.
            this._inGame = Singleton<ApplicationController>.Instance.IsGameActive();
            if (this._inGame)
            {
                PuzzleViewController.OnPuzzleViewInitialized -= new Action<RootView>(this.SetupRootView);
            }
            else
            {
                WorldMapViewController.OnWorldMapViewInitialized -= new Action<RootView>(this.SetupRootView);
            }
        }

        private bool IsRetina4Display()
        {
            // Aspect-ratio test: 1136 by 640 gives 1.775 and passes, while 960 by 640 gives 1.5
            // and fails.
            float minDimension = Mathf.Min((float) Screen.width, (float) Screen.height);
            return ((Mathf.Max((float) Screen.width, (float) Screen.height) / minDimension) > 1.55f);
        }

        /// <summary>
        /// Converts message coordinates given on a 320 by 480 grid into an anchored position on the
        /// 640 by 1136 reference canvas, shifted by half the popup's size.
        /// </summary>
        private void OnDeviceOrientationChanged()
        {
            Vector3 position;
            int swap;
            int width = 320;
            int height = 480;
            float scaleX = 1f;
            float scaleY = 1f;
            float offsetY = 50f;
            float referenceWidth = 640f;
            float referenceHeight = 1136f;
            if (this.IsRetina4Display())
            {
                width = 320;
                height = 568;
                position = new Vector3((float) this._message.retinaPortraitX, (float) this._message.retinaPortraitY, 0f);
            }
            else
            {
                width = 320;
                height = 480;
                offsetY = -70f;
                position = new Vector3((float) this._message.portraitX, (float) this._message.portraitY, 0f);
            }
            // Landscape uses the tablet coordinates only when at least one of them is nonzero;
            // otherwise the portrait ones stay.
            if (DeviceUtils.IsGameLandscapeOrientation() && ((this._message.tabletLandscapeX != 0) || (this._message.tabletLandscapeY != 0)))
            {
                swap = width;
                width = height;
                height = swap;
                position = new Vector3((float) this._message.tabletLandscapeX, (float) this._message.tabletLandscapeY, 0f);
            }
            RectTransform rectTransform = this.dialog.transform as RectTransform;
            // Both coordinates zero count as unset, and the popup is then anchored at zero offset.
            bool isUnset = (position.x == 0f) && (position.y == 0f);
            if (!isUnset)
            {
                this.dialog.transform.localScale = new Vector3(scaleX, scaleY, 1f);
                // Width and height cancel out, so normalizedX is position.x / 320 and normalizedY
                // is position.y / 480 whether or not they were swapped.
                float normalizedX = ((position.x * width) / 320f) / ((float) width);
                float normalizedY = ((position.y * height) / 480f) / ((float) height);
                // On a non-retina4 screen with portraitX 160 and portraitY 240, both normalize to
                // 0.5, so x is half the popup width and y is minus half its height minus 70.
                position = new Vector3((((normalizedX - 0.5f) * referenceWidth) + ((rectTransform.rect.size.x / 2f) * scaleX)), (((0.5f - normalizedY) * referenceHeight) - ((rectTransform.rect.size.y / 2f) * scaleY)) + offsetY, 0f);
            }
            rectTransform.anchoredPosition3D = position;
        }

        public void OnViewDismiss(GameObject view)
        {
            // Stops receiving view events once the popup is dismissed.
            this.dialog.UnsubscribeToViewEvents(this);
        }

        public void OnViewHideEnd(GameObject view)
        {
            TutorialAction.OnDialogClosed();
        }

        private void SetupRootView(RootView rootView)
        {
            if (this.dialog != null)
            {
                // Moved to the last sibling so it draws above the spotlight overlay and its other
                // siblings.
                this.dialog.transform.SetAsLastSibling();
                Transform transform = this.dialog.transform.parent.FindChild("tutorial_spotlight");
                if ((transform != null) && (transform.GetSiblingIndex() > this.dialog.transform.GetSiblingIndex()))
                {
                    this.dialog.transform.SetSiblingIndex(transform.GetSiblingIndex() + 1);
                }
            }
        }

        public void Setup(Belsavel.Core.Protobuf.ProtobufMessage message_, GameObject parentGameObject, TutorialActionType actionType, AppPuzzleBoard board)
        {
            this._message = (TutorialComponentTooltipMessage) message_;
            switch (actionType)
            {
                // Only these two actions show the okay button.
                case TutorialActionType.TutorialActionTypeShowTooltip:
                case TutorialActionType.TutorialActionTypeShowUnlockStarGateDialog:
                    this._buttonEnabled = true;
                    break;

                default:
                    this._buttonEnabled = false;
                    break;
            }
            this._inGame = Singleton<ApplicationController>.Instance.IsGameActive();
            if (this._inGame)
            {
                PuzzleViewController.OnPuzzleViewInitialized += new Action<RootView>(this.SetupRootView);
            }
            else
            {
                WorldMapViewController.OnWorldMapViewInitialized += new Action<RootView>(this.SetupRootView);
            }
            ViewManagerRegistry.MainViewManager.Create<Popup>("TutorialTooltip", delegate (Popup createdDialog) {
                // CleanUp already ran, so the late popup is hidden instead of kept.
                if (this._shouldDestroy)
                {
                    createdDialog.Hide();
                }
                else
                {
                    this.dialog = createdDialog;
                    this.dialog.gameObject.SetActive(true);
                    this.body = createdDialog.GetComponentInChildren<FontController>();
                    this.body.text = this._message.text;
                    this.okayButton = createdDialog.GetComponentInChildren<Button>();
                    this.okayButton.gameObject.SetActive(this._buttonEnabled);
                    createdDialog.SubscribeToViewEvents(this);
                    createdDialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
                    createdDialog.Show();
                    RootView componentInChildren = ViewManagerRegistry.MainViewManager.GetComponentInChildren<RootView>();
                    // Orders now only if the current root view matches the mode; otherwise the
                    // view-initialized event does it later.
                    if ((componentInChildren != null) && ((this._inGame && (componentInChildren.gameObject.GetComponent<PuzzleView>() != null)) || (!this._inGame && (componentInChildren.gameObject.GetComponent<WorldMapView>() != null))))
                    {
                        this.SetupRootView(componentInChildren);
                    }
                    // Places the popup for the current orientation straight away.
                    this.OnDeviceOrientationChanged();
                }
            });
            Singleton<DeviceOrientationEventManager>.Instance.DeviceOrientationChanged += new Action(this.OnDeviceOrientationChanged);
        }
    }
}
