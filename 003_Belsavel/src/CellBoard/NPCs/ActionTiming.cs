/*
 * Four points in a state machine's life at which an action can occur.
 */
namespace Belsavel.CellBoard.NPCs
{
public enum ActionTiming
{
	OnStateEnter,
	OnStateMachineEnter,
	OnStateExit,
	OnStateMachineExit,	
}
}
