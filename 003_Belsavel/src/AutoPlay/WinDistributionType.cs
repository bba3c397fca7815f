/*
 * Four outcome categories, each combining near or far with win or loss.
 */
namespace Belsavel.AutoPlay {
	public enum WinDistributionType {
		FarWin,
		FarLoss,
		NearWin,
		NearLoss,
	}
}
