/*
 * Holds four AppRequestModel instances: gift send, gift accept, ask-for-help accept and
 * ask-for-help send. For each one it answers, both overall and per item, the limit, the amount
 * used and the remaining allowance, which is the limit minus the amount used, never below zero.
 * The On methods add to the per-item amount of one model. HandleDataUpdated reloads all four
 * models from the server user info message. AppRequestLimitHelper reads these allowances to cap
 * how many received messages it keeps.
 */
using System.Linq;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.Social
{
    public class AppRequestManager : GameContextModel<AppRequestUserInfoMessage>, IAppRequestManager
    {
        /// <summary>
        /// The models start empty until HandleDataUpdated supplies data.
        /// </summary>
        private AppRequestModel _giftSendModel = new AppRequestModel();
        private AppRequestModel _giftAcceptModel = new AppRequestModel();
        private AppRequestModel _askforHelpAcceptModel = new AppRequestModel();
        private AppRequestModel _askforHelpSendModel = new AppRequestModel();

        public int GetGiftAcceptLimit()
        {
            return _giftAcceptModel.GetMaxLimit();
        }

        public int GetNumGiftsAccepted()
        {
            return _giftAcceptModel.GetCurrentAmount();
        }

        public int GetNumGiftAcceptRequestsAllowed()
        {
            // Clamped so overuse reads as zero: with limit 10 and 12 accepted, this returns 0
            // rather than -2.
            return Mathf.Max(0, GetGiftAcceptLimit() - GetNumGiftsAccepted());
        }

        public int GetGiftAcceptLimit(int itemId)
        {
            return _giftAcceptModel.GetMaxLimit(itemId);
        }

        public int GetNumGiftsAccepted(int itemId)
        {
            return _giftAcceptModel.GetCurrentAmount(itemId);
        }

        public int GetNumGiftAcceptRequestsAllowed(int itemId)
        {
            // The same formula as the overall version, using the model's per-item limit and count.
            return Mathf.Max(0, GetGiftAcceptLimit(itemId) - GetNumGiftsAccepted(itemId));
        }

        public int GetGiftSendLimit()
        {
            return _giftSendModel.GetMaxLimit();
        }

        public int GetNumGiftsSent()
        {
            return _giftSendModel.GetCurrentAmount();
        }

        public int GetNumGiftSendRequestsAllowed()
        {
            return Mathf.Max(0, GetGiftSendLimit() - GetNumGiftsSent());
        }

        public int GetGiftSendLimit(int itemId)
        {
            return _giftSendModel.GetMaxLimit(itemId);
        }

        public int GetNumGiftsSent(int itemId)
        {
            return _giftSendModel.GetCurrentAmount(itemId);
        }

        public int GetNumGiftSendRequestsAllowed(int itemId)
        {
            return Mathf.Max(0, GetGiftSendLimit(itemId) - GetNumGiftsSent(itemId));
        }

        public int GetAskForHelpAcceptLimit()
        {
            return _askforHelpAcceptModel.GetMaxLimit();
        }

        public int GetAskForHelpAcceptAmount()
        {
            return _askforHelpAcceptModel.GetCurrentAmount();
        }

        public int GetNumAskForHelpAcceptRequestsAllowed()
        {
            return Mathf.Max(0, GetAskForHelpAcceptLimit() - GetAskForHelpAcceptAmount());
        }

        public int GetAskForHelpAcceptLimit(int itemId)
        {
            return _askforHelpAcceptModel.GetMaxLimit(itemId);
        }

        public int GetAskForHelpAcceptAmount(int itemId)
        {
            return _askforHelpAcceptModel.GetCurrentAmount(itemId);
        }

        public int GetNumAskForHelpAcceptRequestsAllowed(int itemId)
        {
            return Mathf.Max(0, GetAskForHelpAcceptLimit(itemId) - GetAskForHelpAcceptAmount(itemId));
        }

        public int GetAskForHelpSendLimit()
        {
            return _askforHelpSendModel.GetMaxLimit();
        }

        public int GetAskForHelpSendAmount()
        {
            return _askforHelpSendModel.GetCurrentAmount();
        }

        public int GetNumAskForHelpSendRequestsAllowed()
        {
            return Mathf.Max(0, GetAskForHelpSendLimit() - GetAskForHelpSendAmount());
        }

        public int GetAskForHelpSendLimit(int itemId)
        {
            return _askforHelpSendModel.GetMaxLimit(itemId);
        }

        public int GetAskForHelpSendAmount(int itemId)
        {
            return _askforHelpSendModel.GetCurrentAmount(itemId);
        }

        public int GetNumAskForHelpSendRequestsAllowed(int itemId)
        {
            return Mathf.Max(0, GetAskForHelpSendLimit(itemId) - GetAskForHelpSendAmount(itemId));
        }

        public void OnGiftsAccepted(int itemId, int numRequests)
        {
            // The model takes the amount first and the item id second, the opposite of this
            // method's parameters.
            _giftAcceptModel.AddCurrentAmount(numRequests, itemId);
            DebugCurrentState();
        }

        public void OnGiftsSent(int itemId, int numRequests)
        {
            _giftSendModel.AddCurrentAmount(numRequests, itemId);
            DebugCurrentState();
        }

        public void OnAskForHelpAccepted(int itemId, int numRequests)
        {
            _askforHelpAcceptModel.AddCurrentAmount(numRequests, itemId);
            DebugCurrentState();
        }

        public void OnAskForHelpSent(int itemId, int numRequests)
        {
            _askforHelpSendModel.AddCurrentAmount(numRequests, itemId);
            DebugCurrentState();
        }

        protected override void HandleDataUpdated(AppRequestUserInfoMessage appRequestUserInfoMessage)
        {
            // A null message leaves every model as it was.
            if (appRequestUserInfoMessage == null)
            {
                return;
            }
            
            // Each model is reinitialized from its own section of the message.
            _giftSendModel.InitWithMessage(appRequestUserInfoMessage.giftSendInfo);
            _giftAcceptModel.InitWithMessage(appRequestUserInfoMessage.giftAcceptInfo);
            _askforHelpAcceptModel.InitWithMessage(appRequestUserInfoMessage.askForHelpAcceptInfo);
            _askforHelpSendModel.InitWithMessage(appRequestUserInfoMessage.askForHelpSendInfo);
        }

        protected void DebugCurrentState()
        {
        }
    }
}
