/*
 * A named state with enter, exit and update hooks, a reset, and a settable reference to its owning
 * machine.
 */
namespace Belsavel.StateMachines
{

    public interface IStateMachineState
    {
        string StateName { get; }

        IStateMachine StateMachine {
            get;
            set;
        }

        void OnStateEnter();
        void OnStateExit();
        void OnStateUpdate();

        void Reset();
    }

}
