/*
 * Gradient mode, either Global, which is 0, or Local.
 */
namespace Belsavel.UI
{
	public enum GradientMode
	{
		Global,
		Local
	}
}
