using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Events;

namespace Belsavel.Social
{
	/// <summary>
	/// Gifts and requests between Facebook friends: what the inbox (News) holds that the player has
	/// not yet accepted, and sending gifts or requests as Facebook app requests, each reported to
	/// the server by a change event. SocialChanged fires whenever the inbox may have changed.
	/// </summary>
	public class FBGiftingModel
	{
		public static event Action SocialChanged = delegate { };

		public static IFBGiftingModelChangeEventFactory ChangeEventFactory = new Belsavel.Game.AppFBGiftingModelChangeEventFactory();

		public static FBGiftingModel Instance
		{
			get { return Singleton<FBGiftingModel>.Instance; }
		}

		public List<ReceivedRequestMessage> RequestEntries()
		{
			return News.Instance.ReceivedRequests().Where(request => !request.hasAcceptedRequest).ToList();
		}

		public List<GiftMessage> AcceptAndResendGiftEntries()
		{
			return News.Instance.ReceivedGifts().Where(gift => !gift.hasAcceptedGift).ToList();
		}

		/// <summary>
		/// Takes a gift from the inbox: the server is told (the gift is collected and one sent back)
		/// and the gift leaves the inbox.
		/// </summary>
		public void AcceptGift(GiftMessage gift)
		{
			ChangeEventController.Instance.AddChangeEvent(ChangeEventFactory.MakeCollectAndResendGiftChangeEventMessage(new List<GiftMessage> { gift }));
			gift.hasAcceptedGift = true;
			News.Instance.RemoveGiftById(gift.giftId);
			EventManager.Broadcast(new GiftReceiveEvent(1));
			SocialChanged();
		}

		/// <summary>
		/// Answers a friend's request: the server is told and sends the friend what was asked for.
		/// </summary>
		public void AcceptRequest(ReceivedRequestMessage request)
		{
			ChangeEventController.Instance.AddChangeEvent(ChangeEventFactory.MakeAcceptRequestChangeEventMessage(new List<ReceivedRequestMessage> { request }));
			request.hasAcceptedRequest = true;
			SocialChanged();
		}

		public void SendGift(List<string> fbuids, int itemId, string message, string dialogTitle,
			Action<List<string>> success, Action<string> failure, Action<string> loginFailure)
		{
			SendAppRequest(fbuids, message, dialogTitle, "gift:" + itemId, recipients =>
			{
				ChangeEventController.Instance.AddChangeEvent(ChangeEventFactory.MakeSendGiftChangeEventMessage(Friends(recipients), itemId));
				EventManager.Broadcast(new GiftSendEvent(recipients.Count));
			}, success, failure, loginFailure);
		}

		public void SendRequests(List<string> fbuids, int requestType, int itemId, string message, string dialogTitle,
			Action<List<string>> success, Action<string> failure, Action<string> loginFailure)
		{
			SendAppRequest(fbuids, message, dialogTitle, "request:" + requestType + ":" + itemId, recipients =>
			{
				ChangeEventController.Instance.AddChangeEvent(ChangeEventFactory.MakeSendRequestChangeEventMessage(Friends(recipients), itemId));
			}, success, failure, loginFailure);
		}

		private void SendAppRequest(List<string> fbuids, string message, string dialogTitle, string data, Action<List<string>> sent,
			Action<List<string>> success, Action<string> failure, Action<string> loginFailure)
		{
			FacebookHelper.Instance.AddAppRequest(message, fbuids, dialogTitle, data, (requestId, recipients) =>
			{
				sent(recipients);
				SocialChanged();
				if (success != null)
				{
					success(recipients);
				}
			}, failure, loginFailure);
		}

		/// <summary>
		/// The friends playing the game with these Facebook ids; an unknown id stands for itself.
		/// </summary>
		private static List<FacebookFriendPlayingGameMessage> Friends(List<string> fbuids)
		{
			var friends = FacebookFriendsPlayingGame.Instance.FriendsPlayingGame;
			var known = friends != null && friends.data != null ? friends.data.Values.ToList() : new List<FacebookFriendPlayingGameMessage>();
			return fbuids.Select(fbuid => known.FirstOrDefault(friend => friend.fbuid == fbuid)
				?? new FacebookFriendPlayingGameMessage { fbuid = fbuid, profileId = fbuid }).ToList();
		}
	}
}
