using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface ICollectionViewDataProvider
	{
		/// <summary>
		/// Every other query is per index, and valid indices are below GetElementsCount.
		/// </summary>
		int GetElementsCount();
		string GetElementName(int index);
		string GetStandinName(int index);
		Size GetElementSize(int index);
		Size GetElementMinSize(int index);
		int GetElementFlexibleWidth(int index);
		int GetElementFlexibleHeight(int index);
	}
}
