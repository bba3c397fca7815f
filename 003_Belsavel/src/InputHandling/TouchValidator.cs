using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Decides whether a touch at a screen point may reach the game. TouchInput asks each of its
	/// validators when a touch begins.
	/// </summary>
	public abstract class TouchValidator : MonoBehaviour
	{
		public abstract bool IsTouchValid(Vector2 point);
	}
}
