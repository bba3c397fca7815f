/*
 * Write-only setup for following a target transform at an offset.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public interface IFollowUIObject
	{
		Transform TargetTransform { set; }
		Vector3 Offset { set; }
		bool DestroyIfTargetLost { set; }
	}
}
