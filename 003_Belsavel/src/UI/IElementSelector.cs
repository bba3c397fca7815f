/*
 * Selects collection elements by index or by element. It has flags allowing deselection and
 * multiselection, a selected index, and clearing. It also sets up and cleans up the selection
 * object of each element.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface IElementSelector
	{
		bool AllowDeselection { get; set; }
		bool AllowMultiselection { get; set; }
		int SelectedIndex { get; set; }
		RectTransform ElementsContainer { set; }

		void ClearSelection();
		void SelectElement( int index, bool selected );
		void SelectElement( ISelectableElement element, bool selected );
		void SetupSelectionObject( ISelectableElement element );
		void CleanupSelectionObject( ISelectableElement element );
	}
}
