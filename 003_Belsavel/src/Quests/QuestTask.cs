/*
 * Makes a quest task that reacts to game events of type T. AttachToEvents registers the task with
 * EventManager and DetachFromEvents removes it. Each event it receives is passed to the task's own
 * OnEventReceived handler.
 */
using Belsavel.Events;

namespace Belsavel.Quests
{
    /// <summary>
    /// Quest task.
    /// </summary>
    public abstract class QuestTask<T> : QuestTaskBase<T>, IEventListenerBase, IEventListener<T>
    {
        
        /// <summary>
        /// Set once by the constructor and returned by the sealed GetTaskType, so subclasses cannot
        /// report a different type.
        /// </summary>
        readonly QuestTaskType _taskType;
        readonly bool _updateProgress;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuestTask{T}"/> class.
        /// </summary>
        /// <param name="message">Quest task message.</param>
        public QuestTask(Belsavel.Core.GameContext.QuestTaskMessage message, IQuest quest, QuestTaskType taskType, SendQTChangeEventMode sendCEMode) : base(message, quest)
        {
            _taskType = taskType;
            _sendCEMode = sendCEMode;
        }

        public override void AttachToEvents()
        {
            // Registers this task for events of type T. Call DetachFromEvents later to stop
            // delivery.
            EventManager.AttachListener<T>(this);
        }
            
        public override void DetachFromEvents()
        {
            EventManager.DetachListener<T>(this);
        }

        public sealed override QuestTaskType GetTaskType()
        {
            return _taskType;
        }

        void IEventListener<T>.OnEventReceived(T eventReceived)
        {
            // The explicit interface method forwards each event to the OnEventReceived handler
            // inherited by the task.
            this.OnEventReceived(eventReceived);
        }
    }
}
