/*
 * Copies the four pass flags one-to-one into the message that GateManager attaches to its
 * pass-gate change event.
 */
namespace Belsavel.Gate {
	public static class GatePassOptionsMessageUtil {
		public static GatePassOptionsMessage MakeMessage(GatePassOptions options) {
			return new GatePassOptionsMessage() {
				passWithGems = options.canPassWithGems,
				passWithTime = options.canPassWithTime,
				passWithFriends = options.canPassWithFriends,
				passWithCurrencyCost = options.canPassWithCurrencyCost
			};
		}
	}
}
