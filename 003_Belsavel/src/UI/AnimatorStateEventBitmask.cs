/*
 * Animator state event flags, one bit each, so StateEnter | StateExit gives 0x03.
 */
using System;

namespace Belsavel.UI
{
	[System.Flags]
	public enum AnimatorStateEventBitmask
	{
		None = 0x00,
		StateEnter = 0x01,
		StateExit = 0x02,
		StateIK = 0x04,
		StateMachineEnter = 0x08,
		StateMachineExit = 0x10,
		StateMove = 0x20,
		StateUpdate = 0x40,
	}
}
