/*
 * Pairs the data source and the delegate that configure a full-screen promotion view.
 */
using UnityEngine;

namespace Belsavel.Ads.UI {
	public struct FullScreenPromotionAdsViewConfig {
		public IFullScreenPromotionAdsDataViewDataSource viewDataSource;
		public IFullScreenPromotionAdsViewDelegate viewDelegate;
	}
}
