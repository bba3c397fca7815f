/*
 * Creates AssetBundleLoader instances and returns them typed as IAssetLoader.
 */
using UnityEngine;

namespace Belsavel.Core {
	public static class AssetBundleLoaderFactory {
		public static IAssetLoader MakeAssetBundleLoader( AssetBundle assetBundle, string name ) {
			return new AssetBundleLoader( assetBundle, name );
		}
	}
}
