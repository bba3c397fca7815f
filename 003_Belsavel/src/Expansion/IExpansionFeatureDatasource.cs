using Belsavel.CellBoard;

namespace Belsavel.Expansion 
{
/// <summary>
/// This interface defines a class that provides income properly serialized data about expansion features. 
/// Within this interface are functions for interacting with UserExpansion protobuf data. The UserExpansion 
/// proto is located in the CellBoard namespace.
/// </summary>
public interface IExpansionFeatureDatasource 
{
    /// <summary>
    /// Gets the current UserExpansion count.
    /// </summary>
    /// <returns>The current UserExpansion count</returns>
    int NumUserExpansions();

	/// <summary>
	/// Gets the UserExpansion for an expansion id.
	/// </summary>
	/// <returns>The UserExpansion for the expansion id.</returns>
	/// <param name="expansionId">The id of the desired expansion.</param>
    UserExpansionMessage UserExpansion(int expansionId);

	/// <summary>
	/// Adds a UserExpansion to the UserExpansion list.
	/// </summary>
	/// <param name="expansion">The data to add to the UserExpansion list.</param>
    void AddUserExpansion(UserExpansionMessage expansion);
}
}
