/*
 * A Unity component registered with EditableItemEditMode from Awake until OnDestroy. It forwards
 * each enter, leave and reenter transition as a pair of "Will" and "Did" messages to the
 * components on its own GameObject. The messages are sent with DontRequireReceiver, so a
 * GameObject with no handler for a given message raises no error.
 */
using UnityEngine;

namespace Belsavel.GameModes
{
	/// <summary>
	/// Relays edit-mode transitions to sibling components. The messages use the CellEditMode
	/// names.
	/// </summary>
	public class EditItemListener : MonoBehaviour, IGameModeListener, IGameModeListener<EditableItemEditMode>
	{
		public bool IsSubscribed { get; set; }
		
		void Awake()
		{
			EditableItemEditMode.AddListener(this);
		}
		
		/// <summary>
		/// Undoes the registration made in Awake.
		/// </summary>
		void OnDestroy()
		{
			EditableItemEditMode.RemoveListener(this);
		}
		
		public void WillEnterGameMode ()
		{
			gameObject.SendMessage("UserWillEnterCellEditMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void DidEnterGameMode()
		{
			gameObject.SendMessage("UserDidEnterCellEditMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void WillLeaveGameMode ()
		{
			gameObject.SendMessage("UserWillLeaveCellEditMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void DidLeaveGameMode ()
		{
			gameObject.SendMessage("UserDidLeaveCellEditMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void WillReenterGameMode ()
		{
			gameObject.SendMessage("UserWillReenterCellEditMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void DidReenterGameMode ()
		{
			gameObject.SendMessage("UserDidReenterCellEditMode", SendMessageOptions.DontRequireReceiver);
		}	
	}
}
