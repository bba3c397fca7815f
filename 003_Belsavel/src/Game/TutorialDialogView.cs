/*
 * Fills a tutorial dialog with header text, body text and an animated image sequence taken from
 * its TutorialDialogController, and keeps the dialog drawn above the "tutorial_spotlight" overlay.
 * Awake subscribes to the puzzle or world-map view-initialized event depending on whether a game
 * is active, and OnDestroy removes the same one. Configure also runs the sibling ordering at once
 * when the matching root view already exists.
 */
namespace Belsavel.Game
{
    using Belsavel.Core;
    using Belsavel.Game.UI;
    using Belsavel.UI;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class TutorialDialogView : MonoBehaviour, IConfigurable<TutorialDialogController>
    {
        [SerializeField]
        private FontController _headerText;
        [SerializeField]
        private FontController _text;
        [SerializeField]
        private RawImage _videoImage;
        [SerializeField]
        private Image _pngSequenceImage;
        private bool _inGame;
        private TutorialDialogController _controller;

        private void Awake()
        {
            this._inGame = Singleton<ApplicationController>.Instance.IsGameActive();
            if (this._inGame)
            {
                PuzzleViewController.OnPuzzleViewInitialized += new Action<RootView>(this.SetupRootView);
            }
            else
            {
                WorldMapViewController.OnWorldMapViewInitialized += new Action<RootView>(this.SetupRootView);
            }
        }

        public void Configure(TutorialDialogController controller)
        {
            this._controller = controller;
            this._headerText.text = controller.headerText;
            this._text.text = controller.text;
            // Both images start disabled; each listed content type enables only the PNG sequence
            // image, so _videoImage stays off and any other type shows no media.
            this._pngSequenceImage.enabled = false;
            this._videoImage.enabled = false;
            switch (this._controller.contentType)
            {
                case TutorialContentType.TutorialContentTypeImageSequence:
                    this.ShowPngSequence();
                    break;

                case TutorialContentType.TutorialContentTypeVideo:
                    this.ShowPngSequence();
                    break;
            }
            RootView componentInChildren = ViewManagerRegistry.MainViewManager.GetComponentInChildren<RootView>();
            if ((componentInChildren != null) && ((this._inGame && (componentInChildren.gameObject.GetComponent<PuzzleView>() != null)) || (!this._inGame && (componentInChildren.gameObject.GetComponent<WorldMapView>() != null))))
            {
                this.SetupRootView(componentInChildren);
            }
        }

        private void OnDestroy()
        {
            // Uses the _inGame value stored in Awake, so the event removed is the one that was
            // added.
            if (this._inGame)
            {
                PuzzleViewController.OnPuzzleViewInitialized -= new Action<RootView>(this.SetupRootView);
            }
            else
            {
                WorldMapViewController.OnWorldMapViewInitialized -= new Action<RootView>(this.SetupRootView);
            }
        }

        private void SetupRootView(RootView rootView)
        {
            // Moved to the last sibling so it draws above the spotlight overlay and its other
            // siblings.
            base.transform.SetAsLastSibling();
            Transform transform = base.transform.parent.FindChild("tutorial_spotlight");
            if ((transform != null) && (transform.GetSiblingIndex() > base.transform.GetSiblingIndex()))
            {
                base.transform.SetSiblingIndex(transform.GetSiblingIndex() + 1);
            }
        }

        private void ShowPngSequence()
        {
            this._pngSequenceImage.enabled = true;
            // Each call adds a new PngSequence component that drives _pngSequenceImage with the
            // controller's images.
            PngSequence sequence = base.gameObject.AddComponent<PngSequence>();
            sequence.Initialize(1.5f, this._controller.dialogSequenceImages, this._pngSequenceImage);
        }
    }
}
