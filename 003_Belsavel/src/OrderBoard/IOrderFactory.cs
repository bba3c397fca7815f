/*
 * Builds an order from an untyped order message object.
 */
using UnityEngine;

namespace Belsavel.OrderBoard
{
	public interface IOrderFactory
	{
		IOrder MakeOrder(object orderMessage);
	}
}
