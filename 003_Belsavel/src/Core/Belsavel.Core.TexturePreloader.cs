/*
 * Starts a coroutine that asks the asset manager to load a named local asset, then waits until
 * that request finishes.
 */
namespace Belsavel.Core
{
	using System.Collections;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;

	public class TexturePreloader
	{
		public static void PreloadTexture(string textureName)
		{
			CoroutineHelper.StartCoroutine(PreloadTextureAsync(textureName), null, false);
		}

		[DebuggerHidden]
		private static IEnumerator PreloadTextureAsync(string textureName)
		{
			AssetLoadRequest req;
			req = Singleton<AssetManager>.Instance.LoadLocalAssetAsync(textureName);
			// Each yield null defers the next check to a later step, so the wait never blocks the
			// caller.
			while (!req.IsFinished)
			{
				yield return null;
			}
		}
	}
}
