/*
 * States are added as objects, then looked up, tested and transitioned to by name. Start takes the
 * initial state name, and Stop ends the run.
 */
using System.Collections.Generic;

namespace Belsavel.StateMachines
{

    public interface IStateMachine
    {
        void AddState( IStateMachineState state );
        IStateMachineState GetState( string stateName );

        List<IStateMachineState> GetAllStates();

        bool IsCurrentState( string stateName );

        void Start( string initialStateName );
        void Stop();

        void TransitionToState( string stateName );
    }

}
