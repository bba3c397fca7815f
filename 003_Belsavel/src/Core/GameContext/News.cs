using System.Collections.Generic;

namespace Belsavel.Core.GameContext
{
    /// <summary>
    /// The player's inbox from the "News" game context property: gifts and requests received.
    /// </summary>
    public class News : GameContextModel<NewsMessage>
    {
        private static News _instance;
        public static News Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new News();
                }
                return _instance;
            }
        }

        public IEnumerable<GiftMessage> ReceivedGifts()
        {
            return Data != null && Data.receivedGifts != null ? Data.receivedGifts.ToArray() : new GiftMessage[0];
        }

        public IEnumerable<ReceivedRequestMessage> ReceivedRequests()
        {
            return Data != null && Data.receivedRequests != null ? Data.receivedRequests.ToArray() : new ReceivedRequestMessage[0];
        }

        /// <summary>
        /// Drops a gift once it has been handled; the server is told by the caller's change event.
        /// </summary>
        public void RemoveGiftById(string giftId)
        {
            if (Data != null && Data.receivedGifts != null)
            {
                Data.receivedGifts.RemoveAll(gift => gift.giftId == giftId);
            }
        }

        protected override void HandleOnDispose()
        {
            _instance = null;
            base.HandleOnDispose();
        }
    }
}
