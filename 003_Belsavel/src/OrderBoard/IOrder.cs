/*
 * Order entity exposing its base OrderMessage and item quantity rewards.
 */
using Belsavel.Items;
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderBoard
{
	public interface IOrder : IS8Entity
	{
		OrderMessage BaseOrder { get; }
		ItemQuantity[] ItemRewards { get; }
	}
}
