/*
 * Exposes the OrderMessage that backs an implementing type.
 */
using UnityEngine;

namespace Belsavel.OrderBoard
{
	public interface IOrderMessage
	{
		OrderMessage BaseOrder { get; }
	}
}
