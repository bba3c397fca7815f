/*
 * Holds one gate's progress and keeps it mirrored on a GateProgressMessage. Each setter writes its
 * value through to the message. Both constructors make the message and this object share the same
 * list instances, so items added to a list show up in the message too.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Gate {
	public class GateProgress : IGateProgress {

		private int _sourceId;
		private GateProgressMessage _gateProgressMessage;

		public GateProgress(int sourceId) {
			_sourceId = sourceId;
			timeReached = 0;
			friendInvites = new List<string>();
			thirdPartyIds = new List<string>();

			// The properties were set while no message existed, so their write-through was skipped
			// and the message is filled in here by hand.
			_gateProgressMessage = new GateProgressMessage();
			_gateProgressMessage.sourceId = _sourceId;
			_gateProgressMessage.timeReached = 0;
			_gateProgressMessage.friendInvites = friendInvites;
			_gateProgressMessage.thirdPartyIds = thirdPartyIds;
		}

		/// <summary>
		/// Lists from the message are used as they are. A missing list is replaced by a new one
		/// that is also stored on the message.
		/// </summary>
		public GateProgress(GateProgressMessage message) {
			// The message is stored first so the setters below also write back to it.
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

		private int _timeReached;
		private List<string> _friendInvites;
		private List<string> _thirdPartyIds;

		public int timeReached {
			get {
				return _timeReached;
			}
			set {
				_timeReached = value;
				if (_gateProgressMessage != null) {
					_gateProgressMessage.timeReached = value;
				}
			}
		}

		public List<string> friendInvites {
			get {
				return _friendInvites;
			}
			set {
				_friendInvites = value;
				if (_gateProgressMessage != null) {
					_gateProgressMessage.friendInvites = value;
				}
			}
		}

		public List<string> thirdPartyIds {
			get {
				return _thirdPartyIds;
			}
			set {
				_thirdPartyIds = value;
				if (_gateProgressMessage != null) {
					_gateProgressMessage.thirdPartyIds = value;
				}
			}
		}

		/// <summary>
		/// sourceId has no setter; it is fixed by the constructor and matches the message's
		/// sourceId.
		/// </summary>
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
