/*
 * Turns gifting-model message lists into third-party change events for sending requests, sending
 * gifts, accepting requests, and collecting and resending gifts. Each method copies one string
 * field from every list entry, in list order, into a new list and wraps it in the matching event.
 * The request and gift methods pass one item id for all friends. No state is kept, so calls may
 * come in any order.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Game.ChangeEvents;
using Belsavel.Social;
using System.Collections.Generic;

namespace Belsavel.Game {

    public class AppFBGiftingModelChangeEventFactory : IFBGiftingModelChangeEventFactory {
        public AppFBGiftingModelChangeEventFactory() {
        }

        /// <summary>
        /// Duplicates and order in friends carry into the fbuid list; an empty friends list gives
        /// an event with an empty list.
        /// </summary>
        public IChangeEvent MakeSendRequestChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int requestItemId) {
            var getFriendsPlayingGameFbuids = new List<string>();
            for (var i = 0; i < friends.Count; i++) {
                getFriendsPlayingGameFbuids.Add(friends[i].fbuid);
            }
            return new ThirdPartySendRequestChangeEventMessage(getFriendsPlayingGameFbuids, requestItemId);
        }

        public IChangeEvent MakeSendGiftChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int giftItemId) {
            var getFriendsPlayingGameFbuids = new List<string>();
            for (var i = 0; i < friends.Count; i++) {
                getFriendsPlayingGameFbuids.Add(friends[i].fbuid);
            }
            return new ThirdPartySendGiftChangeEventMessage(getFriendsPlayingGameFbuids, giftItemId);
        }

        /// <summary>
        /// Only each requestId is passed on; no item id goes with an accept.
        /// </summary>
        public IChangeEvent MakeAcceptRequestChangeEventMessage(List<ReceivedRequestMessage> receivedRequests) {
            var getRequestIds = new List<string>();
            for (var i = 0; i < receivedRequests.Count; i++) {
                getRequestIds.Add(receivedRequests[i].requestId);
            }
            return new ThirdPartyAcceptRequestChangeEventMessage(getRequestIds);
        }

        public IChangeEvent MakeCollectAndResendGiftChangeEventMessage(List<GiftMessage> receivedGifts) {
            var giftIds = new List<string>();
            var senderFbuidItemIdMap = new Dictionary<string, int>();
            for (var i = 0; i < receivedGifts.Count; i++) {
                giftIds.Add(receivedGifts[i].giftId);
                // A repeated senderFbuid keeps the itemId of its last gift; the map holds one item
                // per sender, one resend each.
                senderFbuidItemIdMap[receivedGifts[i].senderFbuid] = receivedGifts[i].itemId;
            }
			// Gift ids keep every gift while the map keeps one per sender, so three gifts from two
			// senders give three ids and two map entries.
			return new ThirdPartyCollectAndResendGiftChangeEventMessage(giftIds, senderFbuidItemIdMap);
        }
    }

}
