using Belsavel.UI;
using UnityEngine;

namespace Belsavel.UI
{
	public interface IElementFactory
	{
		ICollectionViewDataProvider DataProvider { set; }
		GameObject GetStandin( int index );
		/// <summary>
		/// The result comes back through OnLoadCallback instead of a return value.
		/// </summary>
		void LoadElement( string prefabName, OnLoadCallback callback );
	}
}
