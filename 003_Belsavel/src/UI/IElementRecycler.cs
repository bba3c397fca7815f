/*
 * Pool of element GameObjects: stores one for reuse, or fetches one by its reuse identifier.
 */
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface IElementRecycler
	{
		RectTransform ReusableElementsContainer { set; }
		void StoreElementForReuse( GameObject element );
		GameObject GetReusableElement( string reuseIdentifier );
	}
}
