/*
 * Order system manager exposing replacement and delivery hook events and a list of order
 * completion checks.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderBoard
{
	public interface IOrderManager : IS8SystemManager
	{
		event PrepareOrderToReplaceOrderHook PrepareOrderToReplaceOrderHooks;
		event DeliverOrderHook DeliverOrderHooks;
        List<CanCompleteOrderCheck> CanCompleteOrderChecks { get; }
	}
}
