/*
 * Serves end-game bundle item ids from loaded data through a lazily created singleton.
 * ItemIdsInBundle returns null when no data is loaded or the bundle id is absent. Disposing clears
 * the singleton so the next Instance access builds a new one.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Energy;

namespace Belsavel.EndGameBundles {
	public class EndGameBundleDictionary : GameContextModel<EndGameBundleDictionaryMessage> {

		public EndGameBundleDictionary () {
		}

		private static EndGameBundleDictionary _instance;

		public static EndGameBundleDictionary Instance {
			get {
				if (_instance == null) {
					_instance = new EndGameBundleDictionary ();
				}
				return _instance;
			}
		}

		public int[] ItemIdsInBundle (int bundleId)
		{
			if (!HasData ()) {
				return null;
			}
			if (Data.data.ContainsKey (bundleId)) {
				EndGameBundleInfoMessage bundleInfo = Data.data [bundleId];
				return bundleInfo.itemIds;
			}
			return null;
		}

		protected override void HandleOnDispose ()
		{
			_instance = null;
			base.HandleOnDispose ();
		}
	}
}
