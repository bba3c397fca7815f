/*
 * Exposes the ItemMessage that backs an implementing type.
 */
using UnityEngine;

namespace Belsavel.Items
{
	public interface IItemMessage
	{
		ItemMessage BaseItem { get; }
	}
}
