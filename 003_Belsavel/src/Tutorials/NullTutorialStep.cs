/*
 * Stands in as a step that does nothing. It reports step id zero, no delay and no checkpoint, and
 * it is always finished.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Tutorials
{
    /// <summary>
    /// Represents an empty tutorial step that will always be marked as finished.
    /// </summary>
    public class NullTutorialStep : ITutorialStep
    {       
        public int StepId
        {
            get { return 0; }
        }

        public float Delay
        {
            get { return 0; }
        }

        public bool IsCheckpoint
        {
            get { return false; }
        }

        public bool IsFinished()
        {
            return true;
        }
        
        public void OnStepEnter()
        {
        }
        
        public void OnUpdate()
        {
        }
        
        public void OnStepExit()
        {
        }

        /// <summary>
        /// Added actions are dropped and never run.
        /// </summary>
        public void AddAction(ITutorialAction action)
        {
        }
    }
}
