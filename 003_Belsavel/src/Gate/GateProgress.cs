using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Gate {
	public class GateProgress : IGateProgress {

		private int _sourceId;
		private GateProgressMessage _gateProgressMessage;

		/// <summary>
		/// A timeReached of 0 means not reached. The message shares these lists, so entries added
		/// to them reach the message too.
		/// </summary>
		public GateProgress(int sourceId) {
			_sourceId = sourceId;
			timeReached = 0;
			friendInvites = new List<string>();
			thirdPartyIds = new List<string>();

			_gateProgressMessage = new GateProgressMessage();
			_gateProgressMessage.sourceId = _sourceId;
			_gateProgressMessage.timeReached = 0;
			_gateProgressMessage.friendInvites = friendInvites;
			_gateProgressMessage.thirdPartyIds = thirdPartyIds;
		}

		/// <summary>
		/// Lists from the message are used as they are. A missing list is replaced by a new one
		/// that is not stored on the message.
		/// </summary>
		public GateProgress(GateProgressMessage message) {
			_gateProgressMessage = message;

			_sourceId = _gateProgressMessage.sourceId;
			timeReached = _gateProgressMessage.timeReached;
			if (_gateProgressMessage.friendInvites == null) {
				friendInvites = new List<string>();
			} else {
				friendInvites = _gateProgressMessage.friendInvites;
			}
			if (_gateProgressMessage.thirdPartyIds == null) {
				thirdPartyIds = new List<string>();
			} else {
				thirdPartyIds = _gateProgressMessage.thirdPartyIds;
			}
		}

		public int timeReached {
			get;
			set;
		}

		public List<string> friendInvites {
			get;
			set;
		}

		public List<string> thirdPartyIds {
			get;
			set;
		}

		public int sourceId {
			get {
				return _sourceId;
			}
		}

		public GateProgressMessage message {
			get {
				return _gateProgressMessage;
			}
		}
	}
}
