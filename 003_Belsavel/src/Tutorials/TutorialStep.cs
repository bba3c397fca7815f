using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Tutorials
{
    /// <summary>
    /// Represents a tutorial step that contains actions that need to be executed.
    /// </summary>
    public class TutorialStep : ITutorialStep
    {
        /// <summary>
        /// How long this step will be delayed before the action processing really starts. For some steps, the wait is to allow time for UIs to be set up.
        /// </summary>
        [SerializeField]
        private float _delay = 0;
        
        /// <summary>
        /// Holds the actions of this step; the step is finished only when every action's exit
        /// condition is met.
        /// </summary>
        private TutorialActionQueue _actionQueue = new TutorialActionQueue();
        
        /// <summary>
        /// A delay of 0 means action processing starts at once when the step is entered.
        /// </summary>
        public TutorialStep(int stepId, float delay = 0, bool isCheckpoint = false)
        {
            StepId = stepId;
            Delay = delay;
            IsCheckpoint = isCheckpoint;
        }

        public float Delay
        {
            get
            {
                return _delay;
            }
            set
            {
                _delay = value;
            }
        }

        public int StepId { get; private set; }

        public bool IsCheckpoint { get; private set; }

        public bool IsFinished()
        {
            // An empty queue is treated by the queue itself, so its result decides whether a step
            // with no actions ends.
            return _actionQueue.AreAllExitConditionsMet();
        }
        
        public void OnStepEnter()
        {
            // Enter, update and exit just pass through to the queue, so the order of these calls
            // is the order in which actions start and end.
            _actionQueue.StartProcessing();
        }
        
        public void OnUpdate()
        {
            _actionQueue.Update();
        }
        
        public void OnStepExit()
        {
            _actionQueue.FinishProcessing();
        }
        
        public void AddAction(ITutorialAction action)
        {
            _actionQueue.AddAction(action);
        }
    }
}
