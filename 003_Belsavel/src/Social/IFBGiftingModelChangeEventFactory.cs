/*
 * Builds IChangeEvent messages for gifting. It covers sending requests or gifts to a list of
 * friends with an item id, accepting received requests, and collecting and resending received
 * gifts. Each method takes a list and returns a single change event.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace Belsavel.Social
{
	public interface IFBGiftingModelChangeEventFactory
	{
		IChangeEvent MakeSendRequestChangeEventMessage ( List<FacebookFriendPlayingGameMessage> friends, int requestItemId );

		IChangeEvent MakeSendGiftChangeEventMessage ( List<FacebookFriendPlayingGameMessage> friends, int giftItemId );

		IChangeEvent MakeAcceptRequestChangeEventMessage( List<ReceivedRequestMessage> receivedRequests );

		IChangeEvent MakeCollectAndResendGiftChangeEventMessage( List<GiftMessage> receivedGifts );	
	}
}
