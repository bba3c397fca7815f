using UnityEngine;

namespace Belsavel.CellBoard
{
	public static class CellMessageRotationExtensions
	{
		/// <summary>The cell's rotation in client space (same as CellMessage.Rotation).</summary>
		public static Quaternion GetRotation(this CellMessage message)
		{
			return message.Rotation;
		}
	}
}
