/*
 * Forwards one tutorial's progress, chosen by TrackedTutorialId, to app event logging through
 * FacebookHelper. Handlers are added to TutorialManager's static events in Awake and removed in
 * OnDestroy. When the tracked tutorial completes or is skipped, the component destroys itself,
 * which runs OnDestroy and detaches the handlers. TrackedTutorialId is zero until it is set.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Social;

namespace Belsavel.Tutorials
{
    public class TutorialAppEventBehaviour : MonoBehaviour
    {
        public int TrackedTutorialId { get; set; }
        
        void Awake()
        {
            AddTutorialListeners();
        }

        /// <summary>
        /// The events are static, so without removal they would keep calling this component after
        /// it is destroyed.
        /// </summary>
        void OnDestroy()
        {
            RemoveTutorialListeners();
        }

        private void AddTutorialListeners()
        {
            TutorialManager.TutorialAdvancedToStep += HandleTutorialAdvancedToStep;
            TutorialManager.TutorialComplete += HandleTutorialComplete;
            TutorialManager.TutorialSkipped += HandleTutorialSkipped;
        }

        private void RemoveTutorialListeners()
        {
            TutorialManager.TutorialAdvancedToStep -= HandleTutorialAdvancedToStep;
            TutorialManager.TutorialComplete -= HandleTutorialComplete;
            TutorialManager.TutorialSkipped -= HandleTutorialSkipped;
        }

        private void HandleTutorialAdvancedToStep(int tutorialId, int stepId)
        {
            // Events for other tutorials are ignored.
            if (tutorialId != TrackedTutorialId)
            { 
                return; 
            }
            
            // Each step advance is logged as a CompletedTutorial event, with the step id under the
            // "Tutorial Step" key.
            FacebookHelper.Instance.LogAppEvent(AppEventType.CompletedTutorial, null, new Dictionary<string, object> {
                { "Tutorial Step", stepId }
            });
        }

        private void HandleTutorialComplete(int tutorialId)
        {
            if (tutorialId != TrackedTutorialId)
            { 
                return; 
            }
            
            // Destroy(this) removes only this component, not its GameObject.
            Destroy(this);            
        }

        private void HandleTutorialSkipped(int tutorialId)
        {
            if (tutorialId != TrackedTutorialId)
            { 
                return; 
            }
            
            Destroy(this);
        }
    }
}
