namespace Belsavel.Core
{
/// <summary>
/// Specify at which point in the state machine the action occurs
/// </summary>
public enum SetParameterTiming 
{
	/// <summary>
	/// Same four points as ActionTiming, for setting parameters.
	/// </summary>
	OnStateEnter,
	OnStateMachineEnter,
	OnStateExit,
	OnStateMachineExit,
}
}
