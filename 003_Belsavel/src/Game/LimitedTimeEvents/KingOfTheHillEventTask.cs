/*
 * Wraps a task message for a King of the Hill event and exposes its world, task ID, type and
 * prefab name. It never reports the task as completable.
 */
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents
{
	public class KingOfTheHillEventTask : IAppLimitedTimeEventTask
	{
		private bool _isDownloaded;
		private AppLimitedTimeEventTaskMessage _message;

		public KingOfTheHillEventTask (AppLimitedTimeEventTaskMessage taskMessage)
		{
			_message = taskMessage;
		}

		public int WorldId {
			get {
				return _message.worldId;
			}
		}

		public int TaskIndex {
			get {
				return _message.taskMessage.taskId;
			}
		}

		public int TaskType {
			get {
				return _message.taskMessage.taskType;
			}
		}

		public string WorldPrefabName {
			get {
				return _message.prefabName;
			}
		}

		public bool CanCompleteTask ()
		{
			return false;
		}

		public bool HasRelevantDataDownloaded ()
		{
			// Only a true result is cached, so while the world is missing the check repeats on
			// every call.
			if (!_isDownloaded)
				_isDownloaded = Worlds.Instance.IsWorldDownloaded (this.WorldId);
			return _isDownloaded;
		}
	}
}
