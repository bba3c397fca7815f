/*
 * Wraps one world-based task from an event's message, exposing its world id, task id, type and
 * prefab name, and answers two questions by asking other singletons: whether the player has beaten
 * the world's highest-numbered level, and whether that world's data is downloaded.
 */
using UnityEngine;
using Belsavel.LimitedTimeEvents;
using Belsavel.Core.Protobuf;
using S8Protobuf;
using Belsavel.Puzzle;

namespace Belsavel.Game.LimitedTimeEvents
{
    public class SpecialWorldEventTask : IAppLimitedTimeEventTask
    {
        private bool _isDownloaded;

        private AppLimitedTimeEventTaskMessage _message;

        public SpecialWorldEventTask(AppLimitedTimeEventTaskMessage taskMessage)
        {
            _message = taskMessage;
        }

        public int WorldId
        {
            get { return _message.worldId; }
        }

        public int TaskIndex
        {
            get { return _message.taskMessage.taskId; }
        }

        public int TaskType
        {
            get { return _message.taskMessage.taskType; }
        }

        public string WorldPrefabName
        {
            get { return _message.prefabName; }
        }
        
        public bool CanCompleteTask()
        {
            int[] worlds = Worlds.Instance.LevelIdsInWorld(WorldId);
            if (worlds == null || worlds.Length <= 0)
                return false;

            // Finds the largest level id in the world, e.g. ids {12, 15, 14} give 15; beating that
            // one level is what counts as completing the task.
            int key = worlds[0];
            for (int i = 0; i < worlds.Length; i++)
            {
                if (worlds[i] > key)
                    key = worlds[i];
            }

            if (PuzzleLevelProgressDictionary.Instance.HasBeatenLevel(key))
                return true;

            return false;
        }

        public bool HasRelevantDataDownloaded()
        {
            // Only a true answer is cached, so while the world is missing the check is repeated on
            // each call and a later download is noticed.
            if (!_isDownloaded)
            {
                _isDownloaded = Worlds.Instance.IsWorldDownloaded(WorldId);
            }

            return _isDownloaded;
        }
    }
}
