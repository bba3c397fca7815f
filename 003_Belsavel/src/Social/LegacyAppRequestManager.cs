/*
 * Answers request-limit queries and records accepted or sent requests by forwarding every call to
 * the shared FacebookUserInfo game context model. Each getter reads one allowance straight from
 * the model's singleton instance. Each On... method passes only numRequests to the model's method
 * of the same name. The itemId overloads and itemId arguments are ignored, so every item gets the
 * same allowance and updates for different items reach the model in the same way.
 */
using UnityEngine;

namespace Belsavel.Social
{
	public class LegacyAppRequestManager : IAppRequestManager
	{
        public LegacyAppRequestManager()
        {
        }

        public int GetNumAskForHelpAcceptRequestsAllowed()      
        { 
            // The allowance is read from the instance on each call and never cached here, so it
            // always matches what the model currently holds.
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumAskForHelpAcceptRequestsAllowed;
        }

        /// <summary>
        /// itemId is unused; this returns the same global allowance as the parameterless overload.
        /// </summary>
        public int GetNumAskForHelpAcceptRequestsAllowed(int itemId)
        {
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumAskForHelpAcceptRequestsAllowed;
        }

        public int GetNumAskForHelpSendRequestsAllowed()        
        { 
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumAskForHelpSendRequestsAllowed; 
        }

        public int GetNumAskForHelpSendRequestsAllowed(int itemId)
        {
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumAskForHelpSendRequestsAllowed;
        }

        public int GetNumGiftAcceptRequestsAllowed()            
        { 
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumGiftAcceptRequestsAllowed; 
        }

        public int GetNumGiftAcceptRequestsAllowed(int itemId)
        {
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumGiftAcceptRequestsAllowed;
        }

        public int GetNumGiftSendRequestsAllowed()              
        { 
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumGiftSendRequestsAllowed; 
        }

        public int GetNumGiftSendRequestsAllowed(int itemId)
        {
            return Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.NumGiftSendRequestsAllowed;
        }

        /// <summary>
        /// itemId is dropped, so the model cannot tell calls for different items apart.
        /// </summary>
        public void OnAskForHelpAccepted(int itemId, int numRequests)
        {
            Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.OnAskForHelpAccepted(numRequests);
        }

        public void OnAskForHelpSent(int itemId, int numRequests)
        {
            Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.OnAskForHelpSent(numRequests);
        }

        public void OnGiftsAccepted(int itemId, int numRequests)
        {
            Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.OnGiftsAccepted(numRequests);
        }

        public void OnGiftsSent(int itemId, int numRequests)
        {
            Core.GameContextModel<FacebookUserInfoMessage, FacebookUserInfo>.Instance.OnGiftsSent(numRequests);
        }
	}

}
