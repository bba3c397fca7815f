/*
 * Exposes the EntityMessage that backs an implementing type.
 */
namespace Belsavel.Items
{
	public interface IEntityMessage
	{
		EntityMessage BaseEntity { get; }
	}
}
