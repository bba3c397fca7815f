/*
 * When a quest task sends change events: never, on completion, or always.
 */
namespace Belsavel.Quests
{
	public enum SendQTChangeEventMode
	{
		NeverSend,
		SendOnCompletion,
		AlwaysSend		
	}
}
