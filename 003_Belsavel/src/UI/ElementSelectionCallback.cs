/*
 * Called with a selectable element and whether it is now selected.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public delegate void ElementSelectionCallback( ISelectableElement element, bool selected );
}
