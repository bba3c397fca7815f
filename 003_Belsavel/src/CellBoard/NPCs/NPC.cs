/*
 * Board character that, when Unity calls Start, sets off toward its first waypoint. Each leg goes
 * to the INPCMovementHandler on the same object as a straight two-point path from the current
 * position. Heading, arrival and no-path cases are raised as per-instance events. Pause and resume
 * also notify NPCEventManager. DestroyNPC raises the static despawn events once before destroying
 * the object.
 */
using System;
using UnityEngine;

namespace Belsavel.CellBoard.NPCs
{
	/// <summary>
	/// A character walking the board from waypoint to waypoint; the walking itself is done by the
	/// INPCMovementHandler on the same object, and the animator state machine listens to the events.
	/// </summary>
	public class NPC : MonoBehaviour
	{
		public static event Action<GameObject> NPCDeSpawned = delegate { };
		public static event Action<NPC> GameObjectDestroyedEvent = delegate { };

		public event Action<NPC, NPCWaypoint> NPCHeadingToWaypoint = delegate { };
		public event Action<NPC, NPCWaypoint> NPCArrivedToWaypoint = delegate { };
		public event Action<NPC, NPCWaypoint> NPCFoundNoPathToWaypoint = delegate { };

		public NPCWaypoint[] waypoints = new NPCWaypoint[0];

		private INPCMovementHandler _movementHandler;
		/// <summary>
		/// -1 means no waypoint chosen yet, so the first HeadToNextWaypoint lands on index 0.
		/// </summary>
		private int _waypointIndex = -1;
		private bool _destroyed;

		public NPCWaypoint CurrentWaypoint
		{
			get { return _waypointIndex >= 0 && _waypointIndex < waypoints.Length ? waypoints[_waypointIndex] : null; }
		}

		private INPCMovementHandler MovementHandler
		{
			// Cached once found; while no handler is attached, every access repeats the lookup and
			// yields null.
			get { return _movementHandler ?? (_movementHandler = GetComponent(typeof(INPCMovementHandler)) as INPCMovementHandler); }
		}

		private void Start()
		{
			HeadToNextWaypoint();
		}

		public void PauseNavigation()
		{
			if (MovementHandler != null)
			{
				MovementHandler.PauseMovement();
			}
			NPCEventManager.NPCNavigationPaused();
		}

		public void ResumeNavigation()
		{
			if (MovementHandler != null)
			{
				MovementHandler.ResumeMovement();
			}
			NPCEventManager.NPCNavigationResumed();
		}

		/// <summary>Walks again from here to the current waypoint.</summary>
		public void RestartNavigation()
		{
			if (MovementHandler != null)
			{
				MovementHandler.Reset();
			}
			// Does nothing when no waypoint has been chosen yet or the NPC is destroyed.
			HeadTo(CurrentWaypoint);
		}

		public void StopNavigation()
		{
			if (MovementHandler != null)
			{
				MovementHandler.StopMovement();
			}
		}

		public void DestroyNPC()
		{
			// A second call returns here, so the despawn events are not raised twice.
			if (_destroyed)
			{
				return;
			}
			_destroyed = true;
			StopNavigation();
			NPCDeSpawned(gameObject);
			GameObjectDestroyedEvent(this);
			Destroy(gameObject);
		}

		private void HeadToNextWaypoint()
		{
			if (waypoints.Length == 0)
			{
				return;
			}
			// Wraps around: with 3 waypoints the index runs 0, 1, 2, 0.
			_waypointIndex = (_waypointIndex + 1) % waypoints.Length;
			HeadTo(CurrentWaypoint);
		}

		private void HeadTo(NPCWaypoint waypoint)
		{
			if (waypoint == null || _destroyed)
			{
				return;
			}
			// Without a movement handler the leg counts as unreachable and is not walked.
			if (MovementHandler == null)
			{
				NPCFoundNoPathToWaypoint(this, waypoint);
				return;
			}
			NPCHeadingToWaypoint(this, waypoint);
			// The arrival callback captures this leg's waypoint, so it reports that waypoint even
			// if another leg starts later.
			MovementHandler.MoveAlongPath(new[] { transform.position, waypoint.Position }, () => NPCArrivedToWaypoint(this, waypoint));
		}
	}
}
