/*
 * Flags for the routes GateManager may use to pass a gate. EmptyOptions sets all four to false,
 * which matches the struct's default value.
 */
namespace Belsavel.Gate {
	public struct GatePassOptions {
		public bool canPassWithGems;
		public bool canPassWithTime;
		public bool canPassWithFriends;
		public bool canPassWithCurrencyCost;

		public static GatePassOptions EmptyOptions() {
			var options = new GatePassOptions();
			options.canPassWithGems = false;
			options.canPassWithTime = false;
			options.canPassWithFriends = false;
			options.canPassWithCurrencyCost = false;
			return options;
		}
	}
}
