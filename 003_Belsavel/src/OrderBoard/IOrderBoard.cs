/*
 * Order board delegates: a completion check plus replacement and delivery hooks, each passed a
 * long time.
 */
using UnityEngine;

namespace Belsavel.OrderBoard
{
	public delegate bool CanCompleteOrderCheck(IOrder order, long time);
	public delegate void PrepareOrderToReplaceOrderHook(IOrder oldOrder, IOrder newOrder, bool fromDiscard, long time);
	public delegate void DeliverOrderHook(IOrder order, long time);
}
