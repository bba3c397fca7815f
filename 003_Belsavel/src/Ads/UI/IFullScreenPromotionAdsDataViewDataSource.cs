/*
 * Supplies a full-screen promotion view with separate portrait and landscape sprites for its
 * background and close button, rectangles for its action and close buttons, and an overall size.
 */
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Ads.UI {
	public interface IFullScreenPromotionAdsDataViewDataSource {
		Sprite BackgroundSpritePortrait {
			get;
		}
		
		Sprite CloseButtonSpritePortrait {
			get;
		}
		
		Sprite BackgroundSpriteLandscape {
			get;
		}
		
		Sprite CloseButtonSpriteLandscape {
			get;
		}
		
		Rect Button {
			get;
		}
		
		Rect CloseButton {
			get;
		}
		
		Size Size {
			get;
		}
	}
}
