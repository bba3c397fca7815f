/*
 * Builds a runtime copy of a preload message. LoadFromMessage copies both timings and wraps each
 * entry message in a PreloadedPrefabEntry, so callers only read private-set properties.
 */
using System;
using UnityEngine;
using Belsavel.Core.Json;

namespace Belsavel.Core.Initialization {
	[Serializable]
	public class PrefabPreloadInfo {

		public PreloadedPrefabEntry[] PreloadedPrefabEntries { get; private set; }
		public int AmortizeOverMiliseconds { get; private set; }
		public int DelayMiliseconds { get; private set; }
		
		/// <summary>
		/// PreloadedPrefabEntries stays null until LoadFromMessage runs.
		/// </summary>
		public PrefabPreloadInfo() {
			
		}
		 
		public PrefabPreloadInfo(PrefabPreloadInfoMessage message) {
			this.LoadFromMessage(message);
		}

		public void LoadFromMessage( PrefabPreloadInfoMessage message ) {
			AmortizeOverMiliseconds = message.amortizeOverMiliseconds;
			DelayMiliseconds = message.delayMiliseconds;
			
			// A null entry array becomes an empty array, so after any load PreloadedPrefabEntries
			// is non-null.
			if (message.preloadedPrefabEntries == null) {
				PreloadedPrefabEntries = new PreloadedPrefabEntry[0];
				
				return;
			}
			
			int entryCount = message.preloadedPrefabEntries.Length;
			// Length and order match the message; for example, three entries fill indices 0 to 2
			// one to one.
			PreloadedPrefabEntries = new PreloadedPrefabEntry[entryCount]; 
			
			for( int i = 0; i < entryCount; ++i ) {
				var entry = message.preloadedPrefabEntries[i];
				PreloadedPrefabEntries[i] = new PreloadedPrefabEntry(entry);
			}
		}
	}
}
