/*
 * Animated world-map baby that shows a bush when locked and plays a happy animation when tapped.
 * Configure loads the container's material asynchronously and, in the callback, sets it on the
 * mesh and renderer, shows or hides the bush, and starts the looping idle animation. Refresh runs
 * each time the app enters the map and shows a new-baby marker once. The view acts as its own
 * animation delegate so it can return to idle after a tap.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class WorldMapBabyView : MonoBehaviour, IS8MeshDelegate, IConfigurable<WorldMapBabyContainer>
    {
        [SerializeField] S8Mesh _babyAnimation;
        [SerializeField] MeshRenderer _meshRenderer;
        [SerializeField] GameObject _bushImage;
        
        WorldMapBabyContainer _controller;
        bool _playingTapped;

        public void Start()
        {
            // Unsubscribed in OnDestroy so a destroyed view is not called again.
            ApplicationController.OnApplicationDidEnterMap += Refresh;
        }

        public void OnDestroy() {
            ApplicationController.OnApplicationDidEnterMap -= Refresh;
        }

        public void Configure(WorldMapBabyContainer controller)
        {
            _controller = controller;
            MaterialLoader.LoadMaterialOnObject(_babyAnimation.gameObject, controller.MaterialName, 
                delegate (Material material) {
                    _babyAnimation.material = material;
                    _babyAnimation.animationDelegate = this;

                    // The renderer is enabled only after the material arrives.
                    _meshRenderer.enabled = true;
                    _meshRenderer.material = material;

                    if (controller.ShouldShowLockedImage()) {
                        _bushImage.SetActive(true);
                        _bushImage.SetSortingLayerInChildren("WorldMapBabyBush");
                    } else {
                        _bushImage.SetActive(false);
                    }
                    LoadAsset(controller.IdleAnimationAssetName, 0, true);
                }
            );
        }

        public void Refresh() {
            // Relies on _controller, which is set in Configure. RegisterBabySeen clears the new
            // flag, so the marker appears only once.
            if (_controller.BabyIsNew()) {
                PrefabLoader.InstantiateOnObject(gameObject, "Baby_new_map", delegate(GameObject loadedObject) {
                });
                _bushImage.SetActive(false);
                _controller.RegisterBabySeen();
            }
        }

        public void OnTapped()
        {
            // A locked baby opens the collections book instead of animating.
            if (_controller.ShouldShowLockedImage()) {
                ApplicationController.Instance.OpenCollectionsBook();
            } else {
                LoadAsset(_controller.HappyAnimationAssetName, 1, false);
                // Marks the one-shot play so AnimationDidFinish knows to go back to idle.
                _playingTapped = true;
            }
        }

        void LoadAsset(string assetName, int numberOfPlays, bool looping)
        {
            // Null or empty names, for example from an unmapped prefix, leave the current
            // animation playing.
            if (string.IsNullOrEmpty(assetName)) return;

            _babyAnimation.numberOfPlays = numberOfPlays;
            _babyAnimation.looping = looping;
            _babyAnimation.pbinPath = assetName;
            // Starts each clip from its first frame rather than a random one.
            _babyAnimation.RandomizeStartingFrame = false;
            _babyAnimation.ResetAndPlay();
        }

        #region IS8MeshDelegate implementation

        public void AnimationDidFinish()
        {
            // Only the end of the tapped clip restores the idle loop; other finishes are ignored.
            if (_playingTapped) {
                LoadAsset(_controller.IdleAnimationAssetName, 0, true);
                _playingTapped = false;
            }
        }
        #endregion
    }
}
