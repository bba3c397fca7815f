/*
 * Performs the quest action named by a serialized string when OnTrigger is called.
 */
using UnityEngine;

using Belsavel.QuestActions;

namespace Belsavel.UI
{
	public class UIStringToQuestAction : MonoBehaviour
	{
	    public string StringAction
	    { 
	        get
	        {
	            return _stringAction;
	        }
	    }
	
	    public void OnTrigger()
	    {
	        // A null or empty string is ignored rather than sent to the manager.
	        if (!string.IsNullOrEmpty (_stringAction)) {
	            QuestActionManager.Instance.PerformAction (_stringAction);
	        }
		}
		
        [SerializeField] private string _stringAction;
	}
}
