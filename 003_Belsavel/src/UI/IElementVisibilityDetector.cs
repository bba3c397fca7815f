/*
 * Element visibility against a boundary. Dirty flags mark pending layout or visibility work, and
 * UpdateElementsVisibility refreshes the two int arrays.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface IElementVisibilityDetector
	{
		RectTransform ElementsContainer { set; }
		RectTransform VisibilityBoundary { set; }

		bool IsLayoutDirty { get; set; }
		bool IsVisibilityDirty { get; set; }
		int[] ElementsVisibility { get; }
		int[] ElementsVisibilityDelta { get; }

		void UpdateElementsVisibility();
	}
}
