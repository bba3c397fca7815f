/*
 * Turns an incoming task message into a task object by casting its numeric taskType to the private
 * enum and constructing the matching task class from the same message.
 */
using Belsavel.Protobuf;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents
{
	public class AppLimitedTimeEventTaskFactory
	{
		public AppLimitedTimeEventTaskFactory( )
		{
		}

	 	public static IAppLimitedTimeEventTask MakeEventTask( AppLimitedTimeEventTaskMessage taskMessage )
		{
			AppLimitedTimeEventTaskType taskType = (AppLimitedTimeEventTaskType)taskMessage.taskType;
			switch(taskType){
				case AppLimitedTimeEventTaskType.SpecialWorldEventTaskType:
					return new SpecialWorldEventTask(taskMessage);
				case AppLimitedTimeEventTaskType.KingOfTheHillEventTaskType:
					return new KingOfTheHillEventTask(taskMessage);
				case AppLimitedTimeEventTaskType.GlobalEventEventTaskType:
					return new GlobalEventEventTask(taskMessage);
				default:
					break;
			}
			return null;
		}
		
		/// <summary>
		/// The values 1 to 3 are the only taskType numbers that produce a task; any other number, 0
		/// included, hits the default branch and MakeEventTask returns null, so callers must handle
		/// a null result.
		/// </summary>
		private enum AppLimitedTimeEventTaskType
		{
			SpecialWorldEventTaskType = 1,
            KingOfTheHillEventTaskType = 2,
            GlobalEventEventTaskType = 3,
		}
	}
}
