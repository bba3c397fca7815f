using Belsavel.Core;
using UnityEngine;

namespace Belsavel.BundlePacks
{
	/// <summary>
	/// Whether the bundle pack offered to the player (BundlePacksInfo) is to be shown: while its
	/// offer runs and until the player buys it. A purchase is kept per offer in PlayerPrefs.
	/// </summary>
	public class BundlePacksManager
	{
		private const string kPurchasedKeyPrefix = "BundlePackPurchased_";

		public static BundlePacksManager Instance
		{
			get { return Singleton<BundlePacksManager>.Instance; }
		}

		private static string PurchasedKey()
		{
			var offer = BundlePacksInfo.Instance.UserBundlePack;
			return offer != null ? kPurchasedKeyPrefix + offer.bundleId + "_" + offer.endTime : null;
		}

		public bool ShouldShowBundlePack()
		{
			string key = PurchasedKey();
			return key != null && BundlePacksInfo.Instance.CurrentBundlePack != null
				&& !string.IsNullOrEmpty(BundlePacksInfo.Instance.ProductId)
				&& BundlePacksInfo.Instance.TimeLeft > 0 && PlayerPrefs.GetInt(key, 0) == 0;
		}

		public void MarkUserBundlePackAsPurchased()
		{
			string key = PurchasedKey();
			if (key != null)
			{
				PlayerPrefs.SetInt(key, 1);
				PlayerPrefs.Save();
			}
		}
	}
}
