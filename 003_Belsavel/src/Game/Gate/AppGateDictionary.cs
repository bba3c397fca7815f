/*
 * Keeps the gates from the gate list data, keyed by source id. It registers itself as the game's
 * gate dictionary when constructed and rebuilds the map on every data update.
 */
using System.Collections;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Gate;
using Belsavel.Game;

namespace Belsavel.Game.Gate
{
	public class AppGateDictionary : GameContextModel<AppGateListMessage>, IGateDictionary
	{
        private Dictionary<int, IGate>    _gateMap = new Dictionary<int, IGate>();

		public AppGateDictionary ()
		{
            GateDictionaryFactory.SetGateDictionary(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

	    /// <summary>
	    /// Returns null for a source id with no gate.
	    /// </summary>
	    public IGate LoadBySourceId(int sourceId)
	    {
	        return _gateMap.GetValueOrDefault(sourceId);
	    }

        /// <summary>
        /// The map is cleared first, so null data leaves it empty. In that case it returns before
        /// RefreshGates. Two gates with the same SourceId make Dictionary.Add throw.
        /// </summary>
        protected override void HandleDataUpdated(AppGateListMessage data)
        {
            _gateMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; ++i)
            {
                IGate gate = new AppGate(data.values[i]);
                _gateMap.Add(gate.SourceId, gate);
            }

            GateManager.Instance.RefreshGates();
        }

        public IEnumerator<IGate> GetEnumerator()
        {
            foreach (var item in _gateMap)
            {
                yield return item.Value;
            }
        }
	}
}
