using UnityEngine;

namespace Belsavel.CellBoard.NPCs
{
	/// <summary>
	/// A point on the board that NPCs walk to.
	/// </summary>
	public class NPCWaypoint : MonoBehaviour
	{
		public Vector3 Position
		{
			get { return transform.position; }
		}
	}
}
