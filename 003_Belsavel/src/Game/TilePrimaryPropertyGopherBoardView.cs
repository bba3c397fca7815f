/*
 * Plays the gopher's animations on a serialized mesh animation component. Configure links a
 * gopher, registers it as the animation delegate and loads the gopher material, keeping the
 * renderer hidden until the material arrives. Refresh then turns the gopher's current
 * AnimationState into a clip file and restarts playback through LoadAsset.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class TilePrimaryPropertyGopherBoardView : MonoBehaviour, IConfigurable<TilePrimaryPropertyGopher>
    {
		[SerializeField]
		private S8Mesh _animation;

		[SerializeField]
		private MeshRenderer _meshRenderer;

        private TilePrimaryPropertyGopher _gopher;
		public bool isInitialized = false;

        // IConfigurable ----------------------------------

        public void Configure(TilePrimaryPropertyGopher gopher)
        {
            _gopher = gopher;
            _animation.animationDelegate = gopher;

            // Hidden until the material callback below runs, so the mesh never shows without its
            // material; isInitialized becomes true only at that point.
            _meshRenderer.enabled = false;
            MaterialLoader.LoadMaterialOnObject(_animation.gameObject, "gopher_material", delegate (Material material) {
                _animation.material = material;
                _meshRenderer.enabled = true;
                _meshRenderer.material = material;
                isInitialized = true;
            });
        }

        // Refresh

        public void Refresh()
        {
            // Requires Configure to have run, since _gopher is read without a check.
            string pbinPath = null;
            // No case changes these values, so every clip is set up for one non-looping play.
            int numberOfPlays = 1;
            bool looping = false;

            // Each AnimationState maps to one clip; a value with no case leaves pbinPath null, and
            // LoadAsset then returns without touching the animation.
            switch (_gopher.animationState)
            {
                case TilePrimaryPropertyGopher.AnimationState.DigIn:
                {
                    pbinPath = "obstacle_gopher_advance_enter.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.DigOut:
                {
                    pbinPath = "obstacle_gopher_advance_exit.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.DizzyStart:
                {
                    pbinPath = "obstacle_gopher_stun_start.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.Dizzy:
                {
                    pbinPath = "obstacle_gopher_stun_loop.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.DizzyEnd:
                {
                    pbinPath = "obstacle_gopher_stun_end.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.FallStart:
                {
                    pbinPath = "obstacle_gopher_fall_start.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.Fall:
                {
                    pbinPath = "obstacle_gopher_fall_loop.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.FallEnd:
                {
                    pbinPath = "obstacle_gopher_fall_end.pbin";
                }
                break;

                case TilePrimaryPropertyGopher.AnimationState.Idle:
                {
                    pbinPath = "obstacle_gopher_idle.pbin";
                }
                break;
            }

            LoadAsset(pbinPath, numberOfPlays, looping);
        }

        // Helpers

        private void LoadAsset(string assetName, int numberOfPlays, bool looping)
        {
            if (string.IsNullOrEmpty(assetName))
            {
                return;
            }

            _animation.numberOfPlays = numberOfPlays;
            _animation.looping = looping;
            // Clips live under a gopher folder, e.g. obstacle_gopher_idle.pbin becomes
            // gopher/obstacle_gopher_idle.pbin.
            _animation.pbinPath = string.Format("gopher/{0}", assetName);
            // The settings are applied before ResetAndPlay so the restart uses the new path, play
            // count and looping flag.
            _animation.ResetAndPlay();
        }
    }
}
