using System.Collections;

namespace Belsavel.Core.WorkerQueue
{
	/// <summary>
	/// A reusable worker body: Configure starts it on an item, MoveNext is true while it still has
	/// work, and Reset finishes the item once MoveNext has returned false.
	/// </summary>
	public interface IConfigurableEnumerator<T> : IEnumerator
	{
		void Configure(T item);
	}
}
