/*
 * Runs its assigned action when selected and undoes it when deselected; it counts as active only
 * while the component is enabled.
 */
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.Actions
{
	public class PerformActionOnSelectedBehaviour : MonoBehaviour, ISelectionSubscriber
	{
		public IGameAction Action { private get; set; }
		
		#region ISelectionSubscriber implementation
		public void OnManagedSelection()
		{
			if (Action != null)
			{
				Action.Execute();
			}
		}
		
		public void OnManagedDeselection ()
		{
			if (Action != null)
			{
				Action.Undo();
			}
		}
		
		public bool IsActive()
		{
			return enabled;
		}
		#endregion
	}
}
