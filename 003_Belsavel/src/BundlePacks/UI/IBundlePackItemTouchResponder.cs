/*
 * Handles a touch on a bundle pack item, given the touched button's transform.
 */
using UnityEngine;

namespace Belsavel.BundlePacks.UI {
	public interface IBundlePackItemTouchResponder {
		void OnBundlePackItemTouched (RectTransform sourceButtonTransform, IBundlePackItem bundlePackItem);
	}
}
