/*
 * Filters received requests and gifts. A message is kept only if its id is in the given id set,
 * and the number kept for each item is capped by the allowance the current app request manager
 * still reports. The counts of kept messages live in a CountMap local to each call. Because of
 * this, the order of the input list decides which messages survive when a cap is hit.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Items;

using UnityEngine;

namespace Belsavel.Social
{
    public static class AppRequestLimitHelper
    {
        public static List<ReceivedRequestMessage> GetReceivedRequestMessagesAfterLimits(
                                                                                         IEnumerable<string> requestIds,
                                                                                         List<ReceivedRequestMessage> receivedRequestMessages)
        {
            // Counts how many messages have been kept so far for each item id during this call.
            CountMap<int> limitCountMap = new CountMap<int>();

            List<ReceivedRequestMessage> filteredRequestMessages = new List<ReceivedRequestMessage>();
            for (int i = 0; i < receivedRequestMessages.Count; i++)
            {
                ReceivedRequestMessage receivedRequestMessage = receivedRequestMessages[i];
                // Scans the whole id collection for every message, so the cost grows with both
                // list sizes.
                if (!EnumerableContainsString(requestIds, receivedRequestMessage.requestId))
                {
                    continue;
                }

                int itemId = receivedRequestMessage.itemId;
                int maxLimit = AppRequestManagerFactory.GetManager().GetNumGiftSendRequestsAllowed(itemId);
                int acceptLimit = AppRequestManagerFactory.GetManager().GetNumAskForHelpAcceptRequestsAllowed(itemId);
                // The cap is the smaller of the remaining gift-send allowance and the remaining
                // ask-for-help-accept allowance. For example, send allows 3 and accept allows 2:
                // only the first 2 matching messages for that item are kept.
                int limit = Mathf.Min(maxLimit, acceptLimit);

                // An item with no remaining allowance has none of its messages kept.
                if (limit <= 0)
                {
                    continue;
                }

                if (limitCountMap.GetCount(itemId) >= limit)
                {
                    continue;
                }
                limitCountMap.Increment(itemId, 1);
                filteredRequestMessages.Add(receivedRequestMessage);
            }

            return filteredRequestMessages;
        }

        public static List<GiftMessage> GetReceivedGiftMessagesAfterLimits(
                                                                       IEnumerable<string> giftIds,
                                                                       List<GiftMessage> giftMessages, 
                                                                       bool willResendGifts)
        {
            CountMap<int> limitCountMap = new CountMap<int>();

            List<GiftMessage> filteredGiftMessages = new List<GiftMessage>();
            for (int i = 0; i < giftMessages.Count; i++)
            {
                GiftMessage giftMessages2 = giftMessages[i];
                if (!EnumerableContainsString(giftIds, giftMessages2.giftId))
                {
                    continue;
                }

                int itemId = giftMessages2.itemId;
                int maxLimit = AppRequestManagerFactory.GetManager().GetNumGiftAcceptRequestsAllowed(itemId);
                // When gifts will be resent, the send allowance also caps the count. With accept 5
                // and send 1, the limit is 1 if willResendGifts is true and 5 if it is false.
                int maxSendLimit = willResendGifts ? 
                                         AppRequestManagerFactory.GetManager().GetNumGiftSendRequestsAllowed(itemId) :
                                         maxLimit;

                int limit = Mathf.Min(maxSendLimit, maxLimit);
                if (limit <= 0)
                {
                    continue;
                }

                if (limitCountMap.GetCount(itemId) >= limit)
                {
                    continue;
                }
                limitCountMap.Increment(itemId, 1);
                filteredGiftMessages.Add(giftMessages2);
            }

            return filteredGiftMessages;
        }

        static bool EnumerableContainsString(IEnumerable<string> enumerable, string target)
        {
            // The enumerable must not be null. The match uses string value equality, which is
            // case-sensitive.
            var enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current == target)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
