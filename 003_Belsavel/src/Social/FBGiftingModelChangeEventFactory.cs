/*
 * Builds change events from lists of friend, request and gift messages by copying chosen string
 * ids, in input order, into new lists for the matching event constructor. The factory holds no
 * state, so its methods can be called in any order. Empty input yields empty id lists, and
 * duplicates are kept.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
     
namespace Belsavel.Social
{
    public class FBGiftingModelChangeEventFactory : IFBGiftingModelChangeEventFactory
    {
        public FBGiftingModelChangeEventFactory()
        {
        }
        /// <summary>
        /// Only each friend's profile id is kept; two friends give a two-entry list plus the
        /// unchanged requestItemId.
        /// </summary>
        public IChangeEvent MakeSendRequestChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int requestItemId)
        {
            List<string> friendIds = new List<string>();
            for (int i = 0; i < friends.Count; i++)
            {
                friendIds.Add(friends[i].profileId);
            }
            return new ChangeEvents.SendRequestChangeEventMessage(friendIds, requestItemId);
        }
        
        public IChangeEvent MakeSendGiftChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int giftItemId)
        {
            List<string> friendIds = new List<string>();
            for (int i = 0; i < friends.Count; i++)
            {
                friendIds.Add(friends[i].profileId);
            }
            return new ChangeEvents.SendGiftChangeEventMessage(friendIds, giftItemId);
        }

        /// <summary>
        /// One pass fills both lists, so requestIds[i] and friendIds[i] always come from the same
        /// received request and can be paired by index.
        /// </summary>
        public IChangeEvent MakeAcceptRequestChangeEventMessage(List<ReceivedRequestMessage> receivedRequests)
        {
            List<string> requestIds = new List<string>();
            List<string> friendIds = new List<string>();
            for (int i = 0; i < receivedRequests.Count; i++)
            {
                requestIds.Add(receivedRequests[i].requestId);
                friendIds.Add(receivedRequests[i].senderProfileId);
            } 
            return new ChangeEvents.AcceptRequestChangeEventMessage(requestIds, friendIds);
        }
        
        /// <summary>
        /// Same index pairing: three gifts give giftIds and friendIds of three entries each.
        /// </summary>
        public IChangeEvent MakeCollectAndResendGiftChangeEventMessage(List<GiftMessage> receivedGifts)
        {
            List<string> giftIds = new List<string>();
            List<string> friendIds = new List<string>();
            for (int i = 0; i < receivedGifts.Count; i++)
            {
                giftIds.Add(receivedGifts[i].giftId);
                friendIds.Add(receivedGifts[i].senderProfileId);
            } 
            return new ChangeEvents.CollectAndResendGiftChangeEventMessage(giftIds, friendIds);
        }
    }
}
