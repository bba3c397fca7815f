/*
 * Reports done once every named game object exists and its ViewShowHideHelper is idle. Nothing is
 * subscribed; each IsExitConditionMet call looks the objects up again with GameObject.Find, so the
 * answer follows the live scene at the moment it is asked. The names come from the message given
 * to LoadFromMessage, which must run before the first check.
 */
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Tutorials.Actions
{
    /// <summary>
    /// Waits until all of the dependent views are showed.
    /// </summary>
    public class TutorialActionWaitOnViewShown : TutorialAction
    {
        private TutorialActionGameObjectInfoMessage _gameObjectInfoMessage;
        
        public TutorialActionWaitOnViewShown()
        {
        }

        public override void OnActionStarted()
        {
        }
        
        public override void OnActionEnded()
        {
        }
        
        public override bool IsExitConditionMet()
        {
            for (int i = 0; i < _gameObjectInfoMessage.names.Length; ++i)
            {
                var gameObjectName = _gameObjectInfoMessage.names[i];
                // GameObject.Find returns only active objects, so a missing or inactive view
                // counts as not shown yet.
                var viewObj = GameObject.Find(gameObjectName);
                if (viewObj == null)
                {
                    return false;
                }

                ViewShowHideHelper view = viewObj.GetComponent<ViewShowHideHelper>();
                if (view == null)
                {
                    // A found object without a helper ends the whole check as met, even if later
                    // names would still fail.
                    Debug.LogError("Error, GameObject: " + viewObj.name + " does not have a ViewShowHideHelper component.");
                    return true;
                }
                
                // Any state other than idle counts as not shown.
                if (view.CurrentState != ViewShowHideHelper.ViewState.ViewStateIdle)
                {
                    return false;
                }
            }

            // An empty names array passes on the first check.
            return true;
        }
        
        public override void LoadFromMessage(TutorialActionMessage message)
        {
            _gameObjectInfoMessage = message.gameObjectInfo; 
            base.LoadFromMessage(message);
        }
    }
}
