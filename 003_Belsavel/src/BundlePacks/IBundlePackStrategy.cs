/*
 * Presents a purchasable bundle pack: title, store product, current and pre-discount prices,
 * displayed discount, a countdown timer or a label in its place, the item list, and a responder
 * for item touches.
 */
using System;
using System.Collections.Generic;
using Belsavel.BundlePacks.UI;
using Belsavel.CurrencyShop;

namespace Belsavel.BundlePacks {
	public interface IBundlePackStrategy {
		string Title {
			get;
		}
		
		IStoreProduct Product {
			get;
		}
		
		string PriceString {
			get;
		}
		
		string PriceStringBeforeDiscount {
			get;
		}
		
		int DisplayedDiscount {
			get;
		}
		
		bool ShouldShowTimer {
			get;
		}
		
		int TimeLeft {
			get;
		}
		
		string LabelInPlaceOfTimer {
			get;
		}
		
		List<IBundlePackItem> Items {
			get;
		}
		
		IBundlePackItemTouchResponder BundlePackItemTouchResponder {
			get;
		}
		
		/// <summary>
		/// On success the callback receives two products; on failure the error callback runs.
		/// </summary>
		void RequestProducts (Action<IStoreProduct, IStoreProduct> successCallback, Action errorCallback);
		string FormatTimeLeftString (int remainingSeconds);
	}
}
