/*
 * Parameterless callback for changes to rect transform dimensions.
 */
namespace Belsavel.UI
{
	public delegate void OnRectTransformDimensionsChangeDelegate();
}
