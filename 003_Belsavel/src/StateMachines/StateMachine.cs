/*
 * A state machine whose states are registered by name and driven once per frame. TransitionToState
 * only queues the next state, and only if it is registered, a transition table is set, and the
 * table allows the move from the current state or from kAnyState. Run handles a queued exit and
 * enter, or else updates the current state, then reschedules itself one frame later; with
 * addFrameDelayBetweenRuns false it loops without pausing until disabled. Stop clears both states
 * and resets every registered state.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.StateMachines
{
    public class StateMachine : IStateMachine
    {
        public const string kAnyState = "AnyState";
        bool _enabled;
        bool _runPending;
        IStateMachineState _currentState;
        IStateMachineState _nextState;

        protected Dictionary<string, IStateMachineState> _states = new Dictionary<string, IStateMachineState>();

        public Dictionary<string, HashSet<string>> validTransitions;
        public bool addFrameDelayBetweenRuns = true;

        public virtual void AddState(IStateMachineState state)
        {
            if (state == null || string.IsNullOrEmpty(state.StateName))
            {
                return;
            }
            // Dictionary.Add throws on a duplicate name, while null or unnamed states are ignored.
            _states.Add(state.StateName, state);
            state.StateMachine = this;
        }

        public IStateMachineState GetState(string stateName)
        {
            return (_states.GetValueOrDefault(stateName));
        }

        public List<IStateMachineState> GetAllStates()
        {
            return _states.ToValueList();
        }

        public bool IsCurrentState(string stateName)
        {
            if (_currentState == null)
            {
                return false;
            }
            return _currentState.StateName.Equals(stateName);
        }

        public void Start(string initialStateName)
        {
            TransitionToState(initialStateName);
            _enabled = true;
            // _runPending means a frame-delayed Run is already scheduled, and calling Run again
            // would start a second loop.
            if (!_runPending)
            {
                Run();
            }
        }

        public void Stop()
        {
            _enabled = false;
            _currentState = null;
            _nextState = null;
            foreach (var state in _states)
            {
                state.Value.Reset();
            }
        }

        public void TransitionToState(string stateName)
        {
            if (!_states.ContainsKey(stateName))
            {
                return;
            }

            // An unset or empty table blocks every transition, including the one Start requests,
            // so validTransitions must be filled before Start.
            if (validTransitions == null || validTransitions.IsEmpty())
            {
                return;
            }

            // With no current state, as after Stop, any registered target is accepted.
            if (_currentState != null)
            {
                var state = validTransitions.GetValueOrDefault(_currentState.StateName);
                if (state == null || !state.Contains(stateName))
                {
                    var anyState = validTransitions.GetValueOrDefault(kAnyState);
                    if (anyState == null || !anyState.Contains(stateName))
                    {
                        return;
                    }
                }
            }
            _nextState = _states[stateName];
        }

        void Run()
        {
            _runPending = false;
            // Without the frame delay this loop keeps running until a state disables the machine,
            // for example by calling Stop.
            while (_enabled)
            {
                if (_nextState != null)
                {
                    if (_currentState != null)
                    {
                        _currentState.OnStateExit();
                    }
                    // Exit runs before the swap and Enter after it, and _nextState is cleared
                    // first, so a transition requested inside OnStateEnter is handled on the next
                    // pass.
                    _currentState = _nextState;
                    _nextState = null;
                    _currentState.OnStateEnter();
                }
                else if (_currentState != null)
                {
                    _currentState.OnStateUpdate();
                }

                if (addFrameDelayBetweenRuns)
                {
                    // wait a frame and re-execute the state machine. This gives us our
                    // per frame call for the update.
                    if (!_runPending)
                    {
                        _runPending = true;
                        CoroutineHelper.WaitOneFrame(Run);
                    }
                    break;
                }
            }
        }
    }
}
