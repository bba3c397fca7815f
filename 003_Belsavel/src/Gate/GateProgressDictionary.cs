/*
 * Indexes gate progress by source id and rebuilds the map from the list message whenever data
 * updates. LoadBySourceId returns null for unknown ids. CreateNewGateProgressForSourceId adds an
 * entry and, when data is loaded, rewrites the message's values from the whole map so the stored
 * list includes the new entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Gate {
	public class GateProgressDictionary : GameContextModel<GateProgressListMessage>, IGateProgressDictionary {
		public GateProgressDictionary ()
		{
		}

		Dictionary<int, IGateProgress> _gateProgressMap = new Dictionary<int, IGateProgress>();

		public IGateProgress LoadBySourceId(int sourceId) {
			return _gateProgressMap.GetValueOrDefault(sourceId);
		}

		protected override void HandleDataUpdated( GateProgressListMessage data ) {
			_gateProgressMap.Clear();
			if ((data == null) || (data.values == null)) {
				return;
			}
			for (int i = 0; i < data.values.Length; i++) {
				IGateProgress gateProgress = new GateProgress(data.values[i]);
				// Dictionary.Add throws on a repeated source id, so each id may appear only once
				// in the data.
				_gateProgressMap.Add(gateProgress.sourceId, gateProgress);
			}
		}

		public IGateProgress CreateNewGateProgressForSourceId(int sourceId) {
			if (_gateProgressMap == null) {
				_gateProgressMap = new Dictionary<int, IGateProgress>();
			}
			IGateProgress gateProgress = new GateProgress(sourceId);
			// Add also throws if this source id already has an entry, so callers create one only
			// after LoadBySourceId returns null.
			_gateProgressMap.Add(sourceId, gateProgress);

			if (HasData()) {
				IGateProgress[] gateProgressValues = _gateProgressMap.Values.ToArray();

				List<GateProgressMessage> newMessages = new List<GateProgressMessage>();
				for (int i = 0; i < gateProgressValues.Count(); i++) {
					newMessages.Add(gateProgressValues[i].message);
				}
				Data.values = newMessages.ToArray();
			}

			return gateProgress;
		}

	}
}
