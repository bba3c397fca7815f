namespace Belsavel.Puzzle
{
	/// <summary>
	/// One part of a level's goal.
	/// </summary>
	public interface IRecipe
	{
		bool IsComplete();
	}
}
