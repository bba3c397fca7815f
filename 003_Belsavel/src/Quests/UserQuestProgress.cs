/*
 * Exposes one task's progress inside a QuestProgressMessage as an ITaskProgress, passing every
 * read and write to the message with the stored task index.
 */
using Belsavel.Core.GameContext;
using Belsavel.Tasks;
using Belsavel.Core;

namespace Belsavel.Quests
{
    public class UserQuestProgress : ITaskProgress
    {
        private QuestProgressMessage _message;
        private int _taskIndex;

        public UserQuestProgress(QuestProgressMessage message, int taskIndex)
        {
            _message = message;
            _taskIndex = taskIndex;
        }

        public void SetProgress(double progress)
        {
            _message.SetProgressForTaskIndex(_taskIndex, progress);
        }

        public double GetProgress()
        {
            // A null message reads as 0 progress.
            return _message == null ? 0 : _message.GetProgressForTaskIndex(_taskIndex);
        }
    }
}
