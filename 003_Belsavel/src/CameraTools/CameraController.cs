/*
 * Switches the camera between CameraStateBehaviour components on the same object, keeping one
 * current state and calling its OnFixedUpdateState on each physics step. States are found by id:
 * the starting state is checked first, then every CameraStateBehaviour on the object in turn.
 * Start enters the starting state unless ChangeState has already set one. When no starting state
 * is assigned, the PlaneLocomotion state is looked up and kept as the starting state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Runs one of the CameraStateBehaviours on this camera at a time: ChangeState exits the
    /// current state and enters the one with the given id; the current state is driven in FixedUpdate.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class CameraController : MonoBehaviour
    {
        [SerializeField]
        private CameraStateBehaviour _startingState;

        private CameraStateBehaviour _currentState;

        private void Start()
        {
            if (_currentState == null)
            {
                EnterState(GetStartingState());
            }
        }

        private void FixedUpdate()
        {
            if (_currentState != null)
            {
                _currentState.OnFixedUpdateState();
            }
        }

        public CameraStateBehaviour GetStartingState()
        {
            if (_startingState == null)
            {
                _startingState = FindState(CameraStateBehaviour.CameraState.PlaneLocomotion);
            }
            return _startingState;
        }

        public CameraStateBehaviour GetCurrentState()
        {
            // Before Start has run, callers get the state that will be entered instead of null.
            return _currentState ?? GetStartingState();
        }

        public void ChangeState(CameraStateBehaviour.CameraState stateID)
        {
            CameraStateBehaviour next = FindState(stateID);
            if (next == null)
            {
                Debug.LogWarning("CameraController: no camera state " + stateID + " on " + name);
                return;
            }
            // Asking for the state already running does nothing, so its OnExitState and
            // OnEnterState are not called again.
            if (next == _currentState)
            {
                return;
            }

            if (_currentState != null)
            {
                _currentState.OnExitState();
            }
            EnterState(next);
        }

        private void EnterState(CameraStateBehaviour state)
        {
            _currentState = state;
            // The starting state is null when no PlaneLocomotion state exists; the controller then
            // has no state and FixedUpdate does nothing.
            if (state != null)
            {
                state.OnEnterState();
            }
        }

        private CameraStateBehaviour FindState(CameraStateBehaviour.CameraState stateID)
        {
            if (_startingState != null && _startingState.GetStateID() == stateID)
            {
                return _startingState;
            }
            foreach (CameraStateBehaviour state in GetComponents<CameraStateBehaviour>())
            {
                if (state.GetStateID() == stateID)
                {
                    return state;
                }
            }
            return null;
        }
    }
}
