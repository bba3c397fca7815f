/*
 * Builds a ConstructablePart from a part id and a quantity.
 */
namespace Belsavel.Items
{
	public interface IConstructablePartFactory
	{
		ConstructablePart MakeConstructablePart( int partId, int quantity );
	}
}
