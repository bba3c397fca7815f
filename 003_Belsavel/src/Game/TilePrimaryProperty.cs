/*
 * TrellisView plays an animated gate for one of four parts in one of four states. Configure stores
 * the part and starting state, loads a material asynchronously and starts the animation from the
 * load callback. It also subscribes OpenTrellis and CloseTrellis to RecipeManager events: left
 * parts listen to the exit events and right parts to the enter events. OnDestroy removes the same
 * pair based on _part. Opening and Closing play once; when they finish, AnimationDidFinish moves
 * to the matching idle state, which loops.
 */
using Belsavel.Core;
using Belsavel.Agg;
using Belsavel.Agg.Enum;
using Belsavel.Narrative;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Holds the part and the starting state passed to TrellisView.Configure.
	/// </summary>
	public class TrellisConfig
	{
		public TrellisPart part;
		public TrellisState state;
		public TrellisConfig(TrellisPart part, TrellisState state)
		{
			this.part = part;
			this.state = state;
		}
	}

	public class TrellisView : MonoBehaviour, IS8MeshDelegate, IConfigurable<TrellisConfig>
	{
		[SerializeField]
		S8Mesh _trellisAnimation;
		[SerializeField]
		MeshRenderer _meshRenderer;
		TrellisPart _part;
		TrellisState _currentState;

		public void OnDestroy()
		{
			if(_part == TrellisPart.LeftBackground || _part == TrellisPart.LeftForeground)
			{
				RecipeManager.OnBabiesCanExit -= OpenTrellis;
				RecipeManager.OnBabiesExited -= CloseTrellis;
			}
			else
			{
				RecipeManager.OnBabiesCanEnter -= OpenTrellis;
				RecipeManager.OnBabiesEntered -= CloseTrellis;
			}
		}
	
		// IConfigurable implementation -------------------------
		public void Configure(TrellisConfig config)
		{
			_part = config.part;
			_currentState = config.state;
			
			// LoadAsset is called only from this callback, so no animation starts before the
			// material is assigned. Setting animationDelegate here routes finish callbacks to
			// AnimationDidFinish.
			MaterialLoader.LoadMaterialOnObject(_trellisAnimation.gameObject, "hb_wave_gate_material", material => 
			                                    {
				_trellisAnimation.material = material;
				_trellisAnimation.animationDelegate = this;
				_meshRenderer.enabled = true;
				_meshRenderer.material = material;
				LoadAsset();
			});

			if(_part == TrellisPart.LeftBackground || _part == TrellisPart.LeftForeground)
			{
				RecipeManager.OnBabiesCanExit += OpenTrellis;
				RecipeManager.OnBabiesExited += CloseTrellis;
			}
			else
			{
				RecipeManager.OnBabiesCanEnter += OpenTrellis;
				RecipeManager.OnBabiesEntered += CloseTrellis;
			}
			
		}

		// Private -------------------------
		void LoadAsset()
		{
			_trellisAnimation.pbinPath = AnimationFileName();
			// Idle states loop, with numberOfPlays set to 0 and looping set to true. Transitional
			// states play once, which lets AnimationDidFinish advance them.
			if(_currentState == TrellisState.CloseIdle || _currentState == TrellisState.OpenIdle)
			{
				_trellisAnimation.numberOfPlays = 0;
				_trellisAnimation.looping = true;
			}
			else
			{
				_trellisAnimation.numberOfPlays = 1;
				_trellisAnimation.looping = false;
			}
			_trellisAnimation.ResetAndPlay();
		}
		
		string AnimationFileName()
		{
			string part = string.Empty;
			string state = string.Empty;
			// For example, RightForeground with Opening gives
			// "wave_gate/hb_wave_gate_fg_right_open.pbin". An enum value not listed here leaves
			// its segment empty.
			switch (_part)
			{
			case TrellisPart.LeftBackground:
				part = "bg_left";
			break;
			
			case TrellisPart.LeftForeground:
				part = "fg_left";
			break;
			
			case TrellisPart.RightBackground:
				part = "bg_right";
			break;
			
			case TrellisPart.RightForeground:
				part = "fg_right";
			break;
			}
			
			switch (_currentState)
			{
			case TrellisState.CloseIdle:
				state = "close_idle";
			break;
			
			case TrellisState.Closing:
				state = "close";
			break;
			
			case TrellisState.OpenIdle:
				state = "open_idle";
			break;
			
			case TrellisState.Opening:
				state = "open";
			break;
			}
			
			return string.Format("wave_gate/hb_wave_gate_{0}_{1}.pbin", part, state);
		}
		
		public void OpenTrellis()
		{			
			// Repeated open requests while the gate is already opening or open are ignored, so the
			// animation is not restarted.
			if((_currentState == TrellisState.Opening) || (_currentState == TrellisState.OpenIdle))
				return;
			
			_currentState = TrellisState.Opening;
			LoadAsset();
		}
		
		public void CloseTrellis()
		{
			if((_currentState == TrellisState.Closing) || (_currentState == TrellisState.CloseIdle))
				return;
			
			_currentState = TrellisState.Closing;
			LoadAsset();
		}
		
		// S8Mesh Delegate. -------------------------
		public void AnimationDidFinish()
		{
			// Only the transitional states advance; a finished idle animation causes no change.
			switch (_currentState)
			{
			case TrellisState.Closing:
				_currentState = TrellisState.CloseIdle;
				LoadAsset();
				break;
			
			case TrellisState.Opening:
				_currentState = TrellisState.OpenIdle;
				LoadAsset();
				break;
			}
		}
	}
}
