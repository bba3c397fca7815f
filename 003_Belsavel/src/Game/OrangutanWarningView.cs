/*
 * Plays the orangutan warning animation in response to RecipeManager events. Setup subscribes the
 * handlers and configures the mesh once its material loads, and OnDestroy removes the same
 * handlers. A single warning plays once and then its exit; a final warning plays enter, then idle
 * looping, until ExitFinalWarning requests the exit. AnimationDidFinish is called back because
 * this object is the mesh's animation delegate, and it drives those hand-offs.
 */
using Belsavel.Audio;
using Belsavel.Core;
using UnityEngine;


namespace Belsavel.Game
{
	public class OrangutanWarningView : MonoBehaviour, IS8MeshDelegate
	{
		public enum WarningState
		{
			WarningStateNone,
			WarningStatePlayOnce,
			WarningStateEnter,
			WarningStateIdle,
			WarningStateExit
		};

		#region Member Variables
		[SerializeField] S8Mesh _warningAnimation;
		[SerializeField] MeshRenderer _meshRenderer;

		WarningState _warningState = WarningState.WarningStateNone;
		#endregion

		#region Member Methods
		public void Setup()
		{
			RecipeManager.OnOrangutanFinalWarningShouldStart += PlayFinalWarning;
			RecipeManager.OnOrangutanFinalWarningShouldEnd += ExitFinalWarning;
			RecipeManager.OnOrangutanWarningShouldPlay += PlayWarning;

			MaterialLoader.LoadMaterialWithRenderer(
				"orangutan_material", _meshRenderer, (material) =>
			{
				_warningAnimation.shareMaterial = true;
				_warningAnimation.animationDelegate = this;
				_warningAnimation.pbinPath = "orangutan/orangutan.pbin";
				_warningAnimation.SetFrameRange = true;
				_warningAnimation.material = material;
			});
		}

		public void OnDestroy()
		{
			RecipeManager.OnOrangutanFinalWarningShouldStart -= PlayFinalWarning;
			RecipeManager.OnOrangutanFinalWarningShouldEnd -= ExitFinalWarning;
			RecipeManager.OnOrangutanWarningShouldPlay -= PlayWarning;
		}

		public void PlayWarning()
		{
			AudioController.Instance.PlaySFXNoOverlap("sfx_orangutan_warning.wav", 10, 1.0f);
			PlayWarningState(WarningState.WarningStatePlayOnce);
		}

		public void PlayFinalWarning()
		{
			AudioController.Instance.PlaySFXNoOverlap("sfx_orangutan_warning.wav", 10, 1.0f);
			PlayWarningState(WarningState.WarningStateEnter);
		}

		public void ExitFinalWarning()
		{
			// Exit is requested only from Enter or Idle, so an end-of-final-warning event that
			// arrives during a single warning or after exit does nothing.
			if (_warningState == WarningState.WarningStateIdle ||
			    _warningState == WarningState.WarningStateEnter)
			{
				PlayWarningState(WarningState.WarningStateExit);
			}
		}

		void PlayWarningState(WarningState state)
		{
			_warningState = state;
			int plays = 1;
			bool looping = false;
			switch (state)
			{
				case WarningState.WarningStateIdle:
					// Zero plays with looping keeps Idle running until another state replaces it;
					// every other state plays once.
					plays = 0;
					looping = true;
					break;
				default:
					break;
			}
			// The frame range is written straight into the mesh before playback restarts.
			OrangutanPbinUtils.SetupWarningFramesForKey(state, out _warningAnimation.startFrame, out _warningAnimation.endFrame);
			LoadAsset(plays, looping);
		}

		void LoadAsset(int numberOfPlays, bool looping)
		{
			_warningAnimation.numberOfPlays = numberOfPlays;
			_warningAnimation.loopedAnimation = looping;
			_warningAnimation.ResetAndPlay();
		}

		public void AnimationDidFinish()
		{
			// Exit and Idle have no case here, so finishing either leaves the view in that state.
			switch (_warningState)
			{
				case WarningState.WarningStateNone:
				case WarningState.WarningStatePlayOnce:
					PlayWarningState(WarningState.WarningStateExit);
					break;
				case WarningState.WarningStateEnter:
					PlayWarningState(WarningState.WarningStateIdle);
					break;
			}
		}
		#endregion
	}
}
