/*
 * Receives the press of a full-screen promotion view's go-to-ad button.
 */
namespace Belsavel.Ads.UI {
	public interface IFullScreenPromotionAdsViewDelegate {
		void HandleGoToAdButtonPressed();
	}
}
