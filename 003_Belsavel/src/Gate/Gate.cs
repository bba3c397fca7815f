/*
 * Exposes a gate message's fields read-only, replacing a null message with an empty one so the
 * getters never dereference null. CurrencyCost is built from the message once, on first access,
 * and then reused.
 */
namespace Belsavel.Gate {
	public class Gate : IGate {
		private GateMessage _gateMessage;
		private Currency.ICurrencyCost _currencyCost;

		public Gate(GateMessage message) {
			_gateMessage = message ?? new GateMessage();
		}

		public int SourceId {
			get {
				return _gateMessage.sourceId;
			}
		}

		public int RequiredGems {
			get {
				return _gateMessage.requiredGems;
			}
		}

		public int RequiredFriends {
			get {
				return _gateMessage.requiredFriends;
			}
		}

		public int MaturityTime {
			get {
				return _gateMessage.maturityTime;
			}
		}

		public Currency.ICurrencyCost CurrencyCost {
			get {
				if (_currencyCost == null) {
					_currencyCost = Currency.GameCurrencyCost.CreateGameCurrencyCost(_gateMessage.currencyCost);
				}
				return _currencyCost;
			}
		}

		public override string ToString() {
			return string.Format("[Gate: sourceId={0}, requiredGems={1}, requiredFriends={2}, maturityTime={3}]", SourceId, RequiredGems, RequiredFriends, MaturityTime);
		}
	}
}
