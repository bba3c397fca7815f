/*
 * Floating text with its text and image names and a dismiss call.
 */
namespace Belsavel.UI
{
	public interface IFloatingTextViewController
	{
		string Text { get; }
		string Image { get; }
		void DismissFloatingText();
	}
}
