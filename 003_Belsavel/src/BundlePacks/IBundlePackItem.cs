/*
 * Describes one bundle pack item: its id, prefab and image names, fallback sprite, and display
 * label texts.
 */
namespace Belsavel.BundlePacks {
	public interface IBundlePackItem {
		int ItemId {
			get;
		}
		
		string PrefabName {
			get;
		}
		
		string RewardPrefabName {
			get;
		}
		
		string ImagePrefabName {
			get;
		}
		
		string FallbackSprite {
			get;
		}
		
		string QuantityLabelText {
			get;
		}
		
		string NameLabelText {
			get;
		}
	}
}
