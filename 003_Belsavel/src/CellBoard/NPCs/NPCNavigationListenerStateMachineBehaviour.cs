/*
 * Relays an NPC's navigation events into animator parameters. At the animator callback named by
 * startListening, it stores the animator and subscribes its handlers to NPC and NPCEventManager
 * events. At the callback named by stopListening, it unsubscribes them. While subscribed, waypoint
 * events fire triggers and pause or resume sets a bool, so animator transitions can react to
 * navigation.
 */
namespace Belsavel.CellBoard.NPCs
{
	using UnityEngine;
	
	public class NPCNavigationListenerStateMachineBehaviour : NPCStateMachineBehaviour
	{
		public const string kArrivedToDestinationParameter = "ArrivedToDestination";
		public const string kHeadingToDestinationParameter = "HeadingToDestination";
		public const string kNoPathToDestinationParameter = "NoPathToDestination";
		public const string kFoundPathToDestinationParameter = "FoundPathToDestination";
		public const string kNavigationPausedParamater = "NavigationIsPaused";
		public const string kPathLentgthParameter = "PathLength";
		
		public enum ListenerTiming
		{
			OnStateEnter,
			OnStateExit,
			OnStateMachineEnter,
			OnStateMachineExit,
			Never
		};

		/// <summary>
		/// Never matches none of the four callbacks, so choosing it means the handlers are never
		/// attached here, or never removed for stopListening.
		/// </summary>
		public ListenerTiming startListening = ListenerTiming.OnStateEnter;
		public ListenerTiming stopListening  = ListenerTiming.OnStateExit;
		
		private Animator _animator = null;

		public override void OnStateMachineEnter (Animator animator, int stateMachinePathHash)
		{
			ModifyListenersIfNecessary (animator,ListenerTiming.OnStateMachineEnter);
		}
	
		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			ModifyListenersIfNecessary (animator,ListenerTiming.OnStateEnter);
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			ModifyListenersIfNecessary (animator,ListenerTiming.OnStateExit);
		}
		
		public override void OnStateMachineExit (Animator animator, int stateMachinePathHash)
		{
			ModifyListenersIfNecessary (animator,ListenerTiming.OnStateMachineExit);
		}

		/// <summary>
		/// Both checks run, so if start and stop name the same timing, the handlers are attached
		/// and then removed in one call.
		/// </summary>
		private void ModifyListenersIfNecessary(Animator animator, ListenerTiming state)
		{
			if ( startListening == state )
			{
				AttachListeners(animator);
			}
			if ( stopListening == state )
			{
				RemoveListeners(animator);
			}
		}

		/// <summary>
		/// Each call adds another subscription, so attaching twice without a removal in between
		/// makes every event run its handler twice.
		/// </summary>
		private void AttachListeners(Animator animator)
		{
			// Attach the listenings
			_animator = animator;

			NPC.NPCArrivedToWaypoint    += HandleNPCArrivedToWaypoint;
			NPC.NPCHeadingToWaypoint    += HandleNPCHeadingToWaypoint;
			NPC.NPCFoundNoPathToWaypoint    += HandleNPCFoundNoPathToWaypoint;
			NPCEventManager.NPCNavigationPaused += HandleNPCNavigationPaused;
			NPCEventManager.NPCNavigationResumed += HandleNPCNavigationResumed;
		}

		private void RemoveListeners(Animator animator)
		{
			// _animator is kept after removal, but the handlers no longer run.
			NPC.NPCArrivedToWaypoint    -= HandleNPCArrivedToWaypoint;
			NPC.NPCHeadingToWaypoint    -= HandleNPCHeadingToWaypoint;
			NPC.NPCFoundNoPathToWaypoint    -= HandleNPCFoundNoPathToWaypoint;
			NPCEventManager.NPCNavigationPaused -= HandleNPCNavigationPaused;
			NPCEventManager.NPCNavigationResumed -= HandleNPCNavigationResumed;
		}
		
		//-------------------------------------
		// Listener Functions
		//-------------------------------------
		
		protected void HandleNPCHeadingToWaypoint(NPC sender, NPCWaypoint waypoint)
		{
			// Skips the trigger when no animator has been stored.
			if ( _animator == null )
			{
				return;
			}

			_animator.SetTrigger(kHeadingToDestinationParameter);
		}
		
		protected void HandleNPCFoundNoPathToWaypoint(NPC sender, NPCWaypoint waypoint)
		{
			if ( _animator == null )
			{
				return;
			}

			_animator.SetTrigger(kNoPathToDestinationParameter);
		}
		
		protected void HandleNPCArrivedToWaypoint(NPC sender, NPCWaypoint waypoint)
		{
			if ( _animator == null )
			{
				return;
			}

			_animator.SetTrigger(kArrivedToDestinationParameter);
		}

		protected void HandleNPCNavigationPaused()
		{
			if ( _animator == null )
			{
				return;
			}
			
			// A bool rather than a trigger, so the paused state holds until the resumed event
			// clears it.
			_animator.SetBool(kNavigationPausedParamater,true);
		}

		protected void HandleNPCNavigationResumed()
		{
			if ( _animator == null )
			{
				return;
			}
			
			_animator.SetBool(kNavigationPausedParamater,false);
		}
	}
	
	/// <summary>
	/// Base for NPC animator behaviours; NPC is assigned from outside through its public setter and
	/// is the source of the navigation events.
	/// </summary>
	public abstract class NPCStateMachineBehaviour : StateMachineBehaviour
	{
		public NPC NPC { get; set; }
	}
}
