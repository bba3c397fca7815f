using System;
using UnityEngine;
using UnityEngine.UI;



namespace Belsavel.UI
{
	// Pagination indicator that just uses toggles to handle updating
	public class PaginationIndicator : MonoBehaviour
	{
		// Index of the node that should be selected
		public int SelectedIndex  {
			get { return _selectedIndex;}
			set {
				_selectedIndex = value;
				RefreshNodes ();
			}
		}

		// Update the nodes to reflect the new state.
		private void RefreshNodes ()
		{
			// Only the toggle at SelectedIndex is turned on; the others are turned off.
			for (int i = 0; i < _toggles.Length; i++) {
				var toggle = _toggles [i];
				toggle.isOn = i == _selectedIndex;
			}
		}
		
		private void Start()
		{
			// Applies the current index, 0 unless it was set earlier, once the toggles exist.
			RefreshNodes();
		}
	
		[SerializeField] private Toggle[] _toggles;	
		private int _selectedIndex;	
	}
}
