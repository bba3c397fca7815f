/*
 * Visibility values: Invisible is 0 and Visible is 1.
 */
namespace Belsavel.UI
{
	public enum Visibility
	{
		Invisible,
		Visible
	}
}
