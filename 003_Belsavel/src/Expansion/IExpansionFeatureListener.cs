namespace Belsavel.Expansion 
{
/// <summary>
/// This interface defines a class that needs to know when an expansion is started and stopped. This
/// class would usually do clien-side work when a user has purchased an expansion and needs to update
/// their artwork or their system's behavior. 
/// </summary>
public interface IExpansionFeatureListener
{
	/// <summary>
	/// Handler for when a user has paid for an expansion and it is started.
	/// Always occurs on resume.
	/// </summary>
	/// <returns><c>true</c>, if user expansion was started post resuming from the paywall, <c>false</c> otherwise.</returns>
	/// <param name="expansionId">The id of the expansion that has been started.</param>
    bool StartUserExpansion(int expansionId);

	/// <summary>
	/// Handler for when a user has paid for an expansion and it is finishing.
	/// </summary>
	/// <param name="expansionId">The id of the expansion that has finished.</param>
	/// <param name="groundTileId">The ground tile id of the last ground tile that
	/// the expansion has made available for the user.</param>
    void FinishUserExpansion(int expansionId, int groundTileId);
}
}
