/*
 * Enforces a daily gift-redemption limit: a lazily created singleton checks the Facebook manager's
 * threshold before recording a redeemed gift.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Puzzle;
using Soomla.Profile;

namespace Belsavel.Game
{
	public class SocialGiftManager : IPuzzleSocialGiftManager
	{
		private static SocialGiftManager _instance;

		public SocialGiftManager()
		{
		}

		public static SocialGiftManager Instance {
			get {
				if(_instance == null)
				{
					_instance = new SocialGiftManager();
				}
				return _instance;
			}
		}

		public bool HandleGiftRedeemed(int time)
		{
			// At the limit a failure dialog is shown and false is returned; otherwise the time
			// value is passed to the Facebook manager and true is returned.
			if(RedeemedMaxGiftsToday())
			{
				MessageViewController.Present(new MessageViewController(AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), AppStrings.Instance.StringForKey("INBOX:REACHED_GIFT_REDEMPTION_LIMIT"), "MessageDialog", null, null), ViewPresentation.Immediate);
				return false;
			}
			else
			{
				ThirdPartyFacebookManager.Instance.RedeemedGift(time);
				return true;
			}
		}

		public bool RedeemedMaxGiftsToday()
		{
			return ThirdPartyFacebookManager.Instance.ReachedMaxGiftRedeemedThreshold();
		}
	}
}
