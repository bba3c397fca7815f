using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.BundlePacks
{
	/// <summary>
	/// The "BundlePacksInfo" game context model: the bundle pack currently offered to the player
	/// (userBundlePack) looked up among all bundle packs, with its display settings.
	/// </summary>
	public class BundlePacksInfo : GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>
	{
		private static readonly List<BundlePackContentMessage> kNoContent = new List<BundlePackContentMessage>();
		private static readonly List<int> kNoItems = new List<int>();
		private static readonly BundlePackDisplayInfoMessage kNoDisplayInfo = new BundlePackDisplayInfoMessage();

		public BundlePackMessage CurrentBundlePack
		{
			get
			{
				if (Data == null || Data.userBundlePack == null || Data.bundlePacks == null || Data.bundlePacks.data == null)
				{
					return null;
				}
				BundlePackMessage pack;
				return Data.bundlePacks.data.TryGetValue(Data.userBundlePack.bundleId, out pack) ? pack : null;
			}
		}

		public UserBundlePackMessage UserBundlePack
		{
			get { return Data != null ? Data.userBundlePack : null; }
		}

		private BundlePackDisplayInfoMessage DisplayInfo
		{
			get
			{
				var pack = CurrentBundlePack;
				return pack != null && pack.displayInfo != null ? pack.displayInfo : kNoDisplayInfo;
			}
		}

		public string ProductId
		{
			get { return CurrentBundlePack != null ? CurrentBundlePack.productId : null; }
		}

		public string OldProductId
		{
			get { return DisplayInfo.oldProduct; }
		}

		public string Title
		{
			get { return DisplayInfo.title; }
		}

		public int DisplayedDiscount
		{
			get { return DisplayInfo.discount; }
		}

		public string LabelInPlaceOfTimer
		{
			get { return DisplayInfo.labelInPlaceOfTimer; }
		}

		public List<int> FeaturedItemIds
		{
			get { return DisplayInfo.featuredItemIds ?? kNoItems; }
		}

		public List<BundlePackContentMessage> Content
		{
			get { return CurrentBundlePack != null && CurrentBundlePack.content != null ? CurrentBundlePack.content : kNoContent; }
		}

		/// <summary>
		/// Seconds until the player's offer ends, never below zero.
		/// </summary>
		public long TimeLeft
		{
			get
			{
				if (Data == null || Data.userBundlePack == null)
				{
					return 0;
				}
				long left = Data.userBundlePack.endTime - TimeUtils.Now;
				return left > 0 ? left : 0;
			}
		}

		/// <summary>
		/// The timer shows unless hidden, while time is left and, when a threshold is set, once the
		/// time left is within it.
		/// </summary>
		public bool ShouldShowTimer()
		{
			var info = DisplayInfo;
			long left = TimeLeft;
			return !info.hideTimer && left > 0 && (info.countdownTimerThreshold <= 0 || left <= info.countdownTimerThreshold);
		}
	}
}
