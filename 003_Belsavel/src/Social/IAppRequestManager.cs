/*
 * Each request kind (ask-for-help and gift, sent and accepted) has an allowance query, either
 * overall or for one item id. Each kind also has a callback that takes an item id and a request
 * count.
 */
namespace Belsavel.Social
{
    public interface IAppRequestManager
    {
        int GetNumAskForHelpAcceptRequestsAllowed();

        int GetNumAskForHelpAcceptRequestsAllowed( int itemId );

        int GetNumAskForHelpSendRequestsAllowed();

        int GetNumAskForHelpSendRequestsAllowed( int itemId );

        int GetNumGiftAcceptRequestsAllowed();

        int GetNumGiftAcceptRequestsAllowed( int itemId );

        int GetNumGiftSendRequestsAllowed();

        int GetNumGiftSendRequestsAllowed( int itemId );

        void OnAskForHelpSent( int itemId, int numRequests );

        void OnAskForHelpAccepted( int itemId, int numRequests );

        void OnGiftsSent( int itemId, int numRequests );

        void OnGiftsAccepted( int itemId, int numRequests );        
    }
}
