using System;

namespace Belsavel.CellBoard.NPCs
{
	/// <summary>
	/// Notifications shared by all NPCs.
	/// </summary>
	public static class NPCEventManager
	{
		public static Action NPCNavigationPaused = delegate { };
		public static Action NPCNavigationResumed = delegate { };
	}
}
