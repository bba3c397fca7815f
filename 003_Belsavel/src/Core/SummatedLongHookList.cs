namespace Belsavel.Core
{
	/// <summary>
	/// Summated hook list for long values.
	/// </summary>
	public class SummatedLongHookList<TObject> : SummatedHookList<TObject, long>
	{
		//! @copydoc SummatedHookList<TObject, long>.Sum( long, long )
		protected override long Sum( long a, long b ) { return a + b; }

		//! @copydoc SummatedHookList<TObject, long>.Substract( long, long )
		protected override long Substract( long a, long b ) { return a - b; }
	}
}
