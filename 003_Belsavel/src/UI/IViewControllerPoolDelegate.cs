using Belsavel.UI;

namespace Belsavel.UI
{
	public interface IViewControllerPoolDelegate<T>
	{
		// aka count of views in the pool
		int PoolCount { get; }
		/// <summary>
		/// Makes and refreshes by index, so the same controller can be reused for another index.
		/// </summary>
		T MakePoolableViewController( int index );
		void RefreshPoolableViewController( T viewController, int index );
	}
}
