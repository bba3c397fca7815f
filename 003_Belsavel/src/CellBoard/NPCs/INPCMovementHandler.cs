/*
 * Moves an NPC along an array of world positions and raises an arrival event, with stop, pause,
 * resume and reset controls.
 */
using UnityEngine;

using System;

namespace Belsavel.CellBoard.NPCs
{
    public interface INPCMovementHandler
    {
        event Action WillArriveToDestination;
        /// <summary>
        /// The completion callback defaults to null, so callers may omit it.
        /// </summary>
        void MoveAlongPath(Vector3[] path, Action onNavigationCompleteCallback = null);
        void StopMovement();
        void PauseMovement();
        void ResumeMovement();
        void Reset();
    }
}
