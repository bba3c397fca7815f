/*
 * Keeps four request counters: gifts sent, gifts accepted, ask-for-help sent and ask-for-help
 * accepted. Each data update reloads the four models from the message's matching
 * AppRequestInfoMessage. The On... methods add requests as the player makes them, and each allowed
 * property returns that model's limit minus its current amount.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Social
{
	/// <summary>
	/// The player's Facebook request limits (gifts and ask-for-help, sent and accepted): how many
	/// more of each are allowed now, counting the requests made since the data arrived.
	/// </summary>
	public class FacebookUserInfo : GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>
	{
		private readonly AppRequestModel _giftSend = new AppRequestModel();
		private readonly AppRequestModel _giftAccept = new AppRequestModel();
		private readonly AppRequestModel _askForHelpSend = new AppRequestModel();
		private readonly AppRequestModel _askForHelpAccept = new AppRequestModel();

		protected override void HandleDataUpdated(FacebookUserInfoMessage data)
		{
			// A null update leaves all four models as they were.
			if (data == null)
			{
				return;
			}
			_giftSend.InitWithMessage(data.giftSendInfo);
			_giftAccept.InitWithMessage(data.giftAcceptInfo);
			_askForHelpSend.InitWithMessage(data.askForHelpSendInfo);
			_askForHelpAccept.InitWithMessage(data.askForHelpAcceptInfo);
		}

		private static int Allowed(AppRequestModel model)
		{
			// Clamped so that a count over the limit reads as none left. With limit 5 and amount 7
			// the result is 0 rather than -2; with amount 2 it is 3.
			return Mathf.Max(0, model.GetMaxLimit() - model.GetCurrentAmount());
		}

		public int NumGiftSendRequestsAllowed { get { return Allowed(_giftSend); } }
		public int NumGiftAcceptRequestsAllowed { get { return Allowed(_giftAccept); } }
		public int NumAskForHelpSendRequestsAllowed { get { return Allowed(_askForHelpSend); } }
		public int NumAskForHelpAcceptRequestsAllowed { get { return Allowed(_askForHelpAccept); } }

		public void OnGiftsSent(int numRequests) { _giftSend.AddCurrentAmount(numRequests, 0); }
		public void OnGiftsAccepted(int numRequests) { _giftAccept.AddCurrentAmount(numRequests, 0); }
		public void OnAskForHelpSent(int numRequests) { _askForHelpSend.AddCurrentAmount(numRequests, 0); }
		public void OnAskForHelpAccepted(int numRequests) { _askForHelpAccept.AddCurrentAmount(numRequests, 0); }
	}
}
