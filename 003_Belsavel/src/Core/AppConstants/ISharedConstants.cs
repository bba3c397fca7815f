namespace Belsavel.Core.AppConstants
{
	/// <summary>
	/// Interface for shared constants. All client side constants should implement this interface
	/// </summary>
	public interface ISharedConstants
	{
		/// <summary>
		/// Gets the shared constants.
		/// </summary>
		/// <value>The shared constants.</value>
		SharedConstantsMessage SharedConstants { get; }
	}
}
