using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Marks a serialized field that the inspector shows read-only while the game is playing; it
	/// has no effect on the running game.
	/// </summary>
	public class DisableInspectorOnPlayAttribute : PropertyAttribute
	{
	}
}
