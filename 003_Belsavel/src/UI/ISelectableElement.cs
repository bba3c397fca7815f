/*
 * Collection element with a selected flag and a selection callback.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface ISelectableElement : ICollectionViewElement
	{
		bool Selected { get; set; }
		ElementSelectionCallback OnElementSelected { get; set; }
	}
}
