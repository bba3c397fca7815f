using UnityEngine;

namespace Belsavel.Core.ChangeEvents {
	/// <summary>
	/// A ScriptableObject, so these initializers are only defaults; values saved in the asset
	/// replace them.
	/// </summary>
	public class ChangeEventControllerSettings : ScriptableObject
	{
		// Settings related to maintaining connection with Server
		// change event controller periodically sends chances out to keep connection
		// alive. They are sent ChangeEventTimerInterval apart, but this is
		// spread out over ChangeEventTimerIntervalWindowWidth.
		public float changeEventTimerInterval = 20.0f;
		/// <summary>
		/// With the defaults, sends are 20.0 apart, spread over a window of width 8.0.
		/// </summary>
		public float changeEventTimerIntervalWindowWidth = 8.0f;

		// Settings related to Belsavel.CellBoard.CellBoardManager, but
		// referenced where CellBoardManager won't work
		public bool disableCECache = false;
		public bool cantSendOnTimer = false;
		public OfflineCacheUpdateMode offlineCacheUpdateMode = OfflineCacheUpdateMode.UpdateOnAdd;
	}
}
