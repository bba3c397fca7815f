using UnityEngine;

namespace Belsavel.BundlePacks.UI {
	// Used when a strategy has no responder of its own: touching an item does nothing.
	public class NullBundlePackItemTouchResponder : IBundlePackItemTouchResponder {
		public void OnBundlePackItemTouched (RectTransform sourceButtonTransform, IBundlePackItem bundlePackItem) {
		}
	}
}
