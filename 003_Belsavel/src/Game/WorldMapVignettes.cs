using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
#if NETFX_CORE
#endif

using UThreading = System.Threading;

namespace Belsavel.Game {
	public class WorldMapVignettes : GameContextModel<WorldMapVignetteDictionaryMessage, WorldMapVignettes> {
	
		public Dictionary<int, WorldMapVignetteMessage> Vignettes {
			get { return Data.data; }
		}
	}
}
